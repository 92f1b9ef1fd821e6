/*
 * Keeps a model diagram of table boxes and the joins between them, and stores it as an Xml file in
 * a folder per case. Initialize must run first, since it sets the table lists, Yl, and the names
 * GetDataFilePath combines. AddTable places a new node to the right of the others, links it
 * through its foreign keys and triggers a throttled save through OnIdle. LoadFromFile rebuilds
 * nodes and links from the file, reading the element names that TableNode.SaveTo and
 * LinkComparer.SaveTo write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using App.Connections;
using App.Core;
using App.DataBagWizard;
using App.History;
using Controls;
using Resources2;
using WinSQL.Logic;

namespace Dialogs
{
    /// <summary>
    /// Diagram of a model's tables and joins, saved to and loaded from an Xml file.
    /// </summary>
    public class RelationDesigner : DiagramBase, EditSession
    {
        private List<TableInfo> tables;

        private List<TableInfo> schemaTables;

        /// <summary>
        /// caseName names the folder and modelName the file in GetDataFilePath. Both stay null
        /// until Initialize runs, and Path.Combine throws on null.
        /// </summary>
        private string caseName;

        private string modelName;

        public void HandleTableChanged(TableInfo d_Table, ColumnDragForm d_Form, bool d_State)
        {
        }

        public void OnReset()
        {
        }

        /// <summary>
        /// Inserts a table into the model vizualisation.
        /// </summary>
        /// <param name="table"></param>
        public void AddTable(TableInfo table)
        {
            // When base.A returns a node for this table, the add continues only if Logger.A
            // returns true. The same table can therefore appear in several nodes.
            TableNode ds = base.A(table);
            if (ds != null)
            {
                if (!Logger.A(WinSQL.Properties.Strings.ThisTableHasAlreadyBeenAddedWouldYouLikeToAddAnoth, LazyStringTable.adY()))
                    return;
            }

            Yl.WaitForTableLoad(table);
            Yl.ShowTableData(table);

            // Add to reference views on the View.
            Point l_PosTab = GetNextTablePosition();
            TableNode l_PositionsTab = new TableNode(l_PosTab, table, YI);
            YG.Add(l_PositionsTab);

            // Linking must come after the add, because LinkTable returns early while YG holds one
            // node or fewer.
            LinkTable(l_PositionsTab);
            Invalidate();

            // Saves the diagram unless the last save was within about 3 seconds.
            OnIdle();
        }

        private Point GetNextTablePosition()
        {
            // Starts at (50,150), moves to the largest Right and the largest Top among existing
            // nodes, then adds 50 to X. Nodes with Right 300 and 420 and Top 100 and 160 give
            // (470,160).
            Point point = new Point(50, 150);

            foreach (TableNode ds in YG)
            {
                Rectangle rectangle = ds.GetInflatedBounds(0);

                if (point.X < rectangle.Right)
                {
                    point.X = rectangle.Right;
                }

                if (point.Y < rectangle.Top)
                {
                    point.Y = rectangle.Top;
                }
            }

            point.X += 50;
            return point;
        }

        public void OnTableRemoved(TableInfo table)
        {
        }

        public override void ShowEditor()
        {
            using (TableSelectionForm g = new TableSelectionForm())
            {
                g.ShowForBrowsing(tables, schemaTables, this, this, false);
            }
        }

        public override bool DeleteSelected()
        {
            // Only the first selected node is removed. Returning right after Remove also stops the
            // foreach from moving on over a changed list, which would throw
            // InvalidOperationException.
            foreach (TableNode l_ToDel in YG)
            {
                if (l_ToDel.IsSelected)
                {
                    // Joins on displayed objects
                    base.A(l_ToDel);
                    YG.Remove(l_ToDel);
                    Invalidate();
                    return true;
                }
            }

            // Model join
            return e() != null;
        }

        public override string GetDataFilePath()
        {
            // Creates the case folder as a side effect, so even a read through LoadFromFile leaves
            // the folder on disk.
            string l_DirPath = Path.Combine(FileHelper.f(), caseName);
            if (!Directory.Exists(l_DirPath))
            {
                Directory.CreateDirectory(l_DirPath);
            }

            return Path.Combine(l_DirPath, modelName + LazyStringTable.agR());
        }

        public bool LoadFromFile()
        {
            string l_Path = GetDataFilePath();
            if (!File.Exists(l_Path))
            {
                return false;
            }

            try
            {
                XmlDocument m_Xml = new XmlDocument();
                // A null resolver keeps the loader from fetching external DTDs or entities.
                m_Xml.XmlResolver = null;
                m_Xml.Load(l_Path);

                XmlNode node = m_Xml.SelectSingleNode(LazyStringTable.BkK());
                if (node != null)
                {
                    // Compared case-insensitively with LazyStringTable.P(), which SaveToFile
                    // writes for a true flag; any other text reads as false.
                    YI.YR = node.InnerText.Equals(LazyStringTable.P(), StringComparison.InvariantCultureIgnoreCase);
                }

                node = m_Xml.SelectSingleNode(LazyStringTable.Bkk());
                if (node != null)
                {
                    YI.Yp = node.InnerText.Equals(LazyStringTable.P(), StringComparison.InvariantCultureIgnoreCase);
                }

                XmlNodeList tableNodes = m_Xml.SelectNodes(LazyStringTable.BkL());
                if (tableNodes == null)
                {
                    Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bkl() + l_Path);
                    return false;
                }

                // Each table element needs X, Y, owner and name children. A missing child or a
                // non-numeric position throws into the catch, which returns false while the nodes
                // added so far stay in YG. YG is not cleared first, so loading adds to any
                // existing nodes.
                foreach (XmlNode table in tableNodes)
                {
                    Point point = new Point(int.Parse(table.SelectSingleNode(LazyStringTable.anq()).InnerText), int.Parse(table.SelectSingleNode(LazyStringTable.anR()).InnerText));
                    TableInfo schemaTable = Yl.FindTable(table.SelectSingleNode(LazyStringTable.anQ()).InnerText, table.SelectSingleNode(LazyStringTable.GetCachedString1283()).InnerText, true);
                    Yl.WaitForTableLoad(schemaTable);

                    YG.Add(new TableNode(point, schemaTable, YI));
                }

                XmlNodeList joins = m_Xml.SelectNodes(LazyStringTable.BkM());
                if (joins == null)
                {
                    Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bkl() + l_Path);
                    YG.Clear();
                    return false;
                }

                // Links come only from the file here, since LinkTable is not called during
                // loading. FindNode gets the owner element first and the name element second.
                foreach (XmlNode join in joins)
                {
                    string jointerm = join.SelectSingleNode(LazyStringTable.anl()).InnerText;
                    bool isModelOnly = join.SelectSingleNode(LazyStringTable.anM()).InnerText.Equals(LazyStringTable.Bkm(), StringComparison.InvariantCultureIgnoreCase);

                    TableNode set1 = FindNode(join.SelectSingleNode(LazyStringTable.anN()).InnerText,
                        join.SelectSingleNode(LazyStringTable.anm()).InnerText);

                    TableNode set2 = FindNode(join.SelectSingleNode(LazyStringTable.anO()).InnerText,
                        join.SelectSingleNode(LazyStringTable.ann()).InnerText);

                    Yg.Add(new LinkComparer(set1, set2, jointerm, isModelOnly));
                }
            }
            catch (Exception l_Ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.BkN() + l_Path + LazyStringTable.Py() + l_Ex.Message);
                return false;
            }

            return true;
        }

        protected override void OnIdle()
        {
            // lastSave changes only after a save, so calls inside the window are dropped rather
            // than queued. The next call after the window saves everything.
            if (FileHelper.B(lastSave).TotalSeconds <= 3)
                return;

            SaveToFile();
            lastSave = DateTime.Now;
        }

        /// <summary>
        /// Write out the model to an Xml file. Overwrites previous contents.
        /// </summary>
        private void SaveToFile()
        {
            // Builds the whole document in memory before touching the disk: a root element holding
            // the creation time, two option flags, one child per node and one per link.
            XmlDocument l_Doc = new XmlDocument();

            // CreationTime, Case, tables, joins
            XmlNode l_Node = l_Doc.CreateElement(LazyStringTable.Bkn());

            // Creation date
            XmlNode l_Nd = l_Doc.CreateElement(LazyStringTable.BkO());
            l_Nd.InnerText = DateTime.Now.ToString(LazyStringTable.zZ());
            l_Node.AppendChild(l_Nd);

            // Case
            l_Nd = l_Doc.CreateElement(LazyStringTable.Bko());
            l_Nd.InnerText = YI.YR ? LazyStringTable.P() : LazyStringTable.p();
            l_Node.AppendChild(l_Nd);

            // Keys
            l_Nd = l_Doc.CreateElement(LazyStringTable.BkP());
            l_Nd.InnerText = YI.Yp ? LazyStringTable.P() : LazyStringTable.p();
            l_Node.AppendChild(l_Nd);

            // List of views & positions
            l_Nd = l_Doc.CreateElement(LazyStringTable.GetCachedString1286());
            foreach (TableNode l_P in YG)
            {
                var l_Child = l_Doc.CreateElement(LazyStringTable.qG());
                l_P.SaveTo(l_Doc, l_Child);
                l_Nd.AppendChild(l_Child);
            }

            l_Node.AppendChild(l_Nd);

            // List of joins
            l_Nd = l_Doc.CreateElement(LazyStringTable.Bkp());
            foreach (LinkComparer l_J in Yg)
            {
                var l_Ch = l_Doc.CreateElement(LazyStringTable.BkQ());
                l_J.SaveTo(l_Doc, l_Ch);
                l_Nd.AppendChild(l_Ch);
            }

            l_Node.AppendChild(l_Nd);

            // The declaration is appended before the root element because XmlDocument accepts it
            // only as the first node.
            XmlDeclaration l_Dc = l_Doc.CreateXmlDeclaration(LazyStringTable.Qg(), LazyStringTable.QH(), null);
            l_Doc.AppendChild(l_Dc);
            l_Doc.AppendChild(l_Node);

            try
            {
                // The old file is deleted before writing. Any IO error is logged and swallowed, so
                // callers see no failure.
                if (File.Exists(GetDataFilePath())) File.Delete(GetDataFilePath());
                using (FileStream l_Writer = new FileStream(GetDataFilePath(), FileMode.OpenOrCreate, FileAccess.Write, FileShare.None))
                {
                    l_Doc.Save(l_Writer);
                }
            }
            catch (Exception l_Ex)
            {
                Logger.A(Logger.LogLevel.Error2, LazyStringTable.Bkq() + l_Ex.Message);
            }
        }

        /// <summary>
        /// Links a TableNode (need one per table in view) with its parent and children.
        /// </summary>
        private void LinkTable(TableNode ds)
        {
            // A new node needs at least one other node, and some keys of its own, before links are
            // searched.
            if (YG.Count <= 1)
                return;

            if (ds.HasNoRelations())
            {
                return;
            }

            foreach (TableNode j in YG)
            {
                if (ReferenceEquals(j, ds))
                {
                    continue;
                }

                if (j.HasNoRelations())
                {
                    continue;
                }

                // unique parent/child pair
                FkField l_Fk = ds.GetForeignKeyTo(j);
                if (l_Fk == null)
                {
                    continue;
                }

                // Only foreign keys on ds's own table are checked. When that key has Parent set, j
                // becomes the from node and ds the to node; otherwise ds is the from node.
                LinkComparer l_Dj = l_Fk.Parent ? new LinkComparer(j, ds, l_Fk.GetJoinTerm(null), l_Fk.OnlyInModel) : new LinkComparer(ds, j, l_Fk.GetJoinTerm(null), l_Fk.OnlyInModel);

                Yg.Add(l_Dj);
            }
        }

        /// <summary>
        /// Get back the view's node whose table matches the given owner and name.
        /// </summary>
        /// <param name="cs"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        private TableNode FindNode(string cs, string ct)
        {
            // Returns the first node whose table matches the owner and name, or null when none
            // does.
            foreach (TableNode j in YG)
            {
                if (j.Table.MatchesOwnerAndName(cs, ct))
                {
                    return j;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the tables, the table source and the model file names for the model.
        /// </summary>
        /// <param name="dh"></param>
        /// <param name="d_Tables"></param>
        /// <param name="schemas"></param>
        /// <param name="modelName"></param>
        /// <param name="caseName"></param>
        public void Initialize(IConnectionAware dh, List<TableInfo> d_Tables, List<TableInfo> schemas, string modelName, string caseName)
        {
            // Stores the references as given. Nothing is loaded here, so LoadFromFile must be
            // called separately.
            tables = d_Tables;
            schemaTables = schemas;
            Yl = dh;

            this.modelName = modelName;
            this.caseName = caseName;
        }

        /// <summary>
        /// DateTime.MinValue until OnIdle completes its first save.
        /// </summary>
        private DateTime lastSave = DateTime.MinValue;
    }
}
