using System.Drawing;
using System.Windows.Forms;

namespace Controls
{
    /// <summary>
    /// The program's shared image lists (as WinSQL.Gui.SharedImages in 001_WinSQL): one list of
    /// 16x16 images that tree views, menus and buttons index by ImageKey or by number, and one of
    /// 32x32 images. The images themselves are not part of the source: each slot holds a blank
    /// placeholder of its size.
    /// </summary>
    public class ImageCatalog
    {
        /// <summary>
        /// Slots in the 16x16 list, as many as SharedImages' imgMain holds.
        /// </summary>
        private const int ImageCount = 270;

        /// <summary>
        /// A member's position is its index in the 16x16 list, through the (int) cast in GetImage.
        /// Inserting or reordering members shifts every later image. The 152 members reach index
        /// 151, below ImageCount.
        /// </summary>
        public enum ImageKey
        {
            AddFiles,
            AddIcon,
            AddRowsIcon,
            AddTable,
            AdminTask,
            AiChatIcon,
            AiIcon,
            ApplyIcon,
            ArrangeIcon,
            Back,
            CancelIcon,
            CatalogIcon,
            ClearFilterIcon,
            CloseIcon,
            CodeIcon,
            ColumnsIcon,
            CommentIcon,
            Configure,
            Copy,
            CopyAllIcon,
            CopyClip,
            CopyIcon,
            CopyScript,
            CreateTable2,
            CutIcon,
            DataBagIcon,
            DataDiffIcon,
            DataFolderIcon,
            DatabagIcon,
            DdlIcon,
            Delete,
            DeleteAllIcon,
            DeleteIcon,
            DropIcon,
            DuplicateIcon,
            EditIcon,
            ExcelIcon,
            ExecutableIcon,
            ExecuteIcon,
            ExplainIcon,
            ExportDbIcon,
            ExportIcon,
            ExportSqlIcon,
            ExportTextIcon,
            Filter,
            FindIcon,
            Finish,
            FinishIcon,
            FinishStep,
            FolderIcon,
            FormIcon,
            GenerateIcon,
            GridIcon,
            HelpIcon,
            HtmlIcon,
            IndentIcon,
            IndexIcon,
            IndexesIcon,
            InsertIcon,
            InsertScriptIcon,
            JdbcIcon,
            LaunchApplicationIcon,
            ListIcon,
            NamedQueryIcon,
            NewConnectionIcon,
            NewDocument,
            NewItemIcon,
            NewPageIcon,
            NewTableIcon,
            NextStep,
            OdbcIcon,
            OkIcon,
            OpenFile,
            OpenNewIcon,
            OpenTableIcon,
            OptionsIcon,
            PasteIcon,
            PreviousStep,
            PrintAction,
            ProcedureIcon,
            ProceduresIcon,
            ProceedIcon,
            Rb,
            ReconnectIcon,
            RefreshIcon,
            RemoveIcon,
            RemoveRowsIcon,
            ReplaceIcon,
            RestoreIcon,
            ResultsIcon,
            Save,
            SaveAll,
            SaveAsIcon,
            SaveIcon,
            SaveToFile,
            SaveWorkbookAsIcon,
            SaveWorkbookIcon,
            SchedulerIcon,
            SchemaDiffIcon,
            ScriptIcon,
            Search,
            SearchIcon,
            SelectAllIcon,
            SqlIcon,
            Stop,
            SwitchViewIcon,
            SystemTablesIcon,
            TableCancel,
            TableIcon,
            TablesIcon,
            TemplateIcon,
            TextFileIcon,
            TextIcon,
            TriggersIcon,
            UndentIcon,
            UndoIcon,
            UpperCaseIcon,
            ViewsIcon,
            ZoomIcon,
            ZoomInIcon,
            ZoomOutIcon,
            aWC,
            aWJ,
            aWO,
            aWP,
            aWR,
            aWV,
            aWj,
            aWo,
            aWp,
            aWw,
            aWz,
            aXA,
            aXC,
            aXE,
            aXa,
            aXd,
            aXe,
            avm,
            awA,
            awC,
            awF,
            awI,
            awL,
            awU,
            awX,
            awj,
            awr,
            aws,
            aww,
            awy,
            bad,
        }

        /// <summary>
        /// These cast to the same list from index 0. avj and avK therefore show the same images as
        /// AddFiles and AddIcon.
        /// </summary>
        public enum TypeImageKeys
        {
            avj,
            avK
        }

        /// <summary>
        /// Created on the first GetInstance call and kept. Every accessor below returns this one
        /// object.
        /// </summary>
        private static ImageCatalog instance;
        private readonly ImageList images;
        private readonly ImageList largeImages;

        private ImageCatalog()
        {
            images = CreateList(16, ImageCount);
            // The large list has as many slots as the small one, so a(key) finds a slot for every
            // key that GetImage accepts.
            largeImages = CreateList(32, ImageCount);
        }

        private static ImageList CreateList(int size, int count)
        {
            var list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(size, size) };
            for (int index = 0; index < count; index++)
            {
                // Every slot is filled up front, so an index below count never runs off the end of
                // the list.
                list.Images.Add(new Bitmap(size, size));
            }
            return list;
        }

        public static ImageCatalog GetInstance()
        {
            return instance ?? (instance = new ImageCatalog());
        }

        public static ImageCatalog Instance() => GetInstance();
        public static ImageCatalog Default() => GetInstance();
        public static ImageCatalog A() => GetInstance();

        /// <summary>
        /// The shared list itself, not a copy. Changes to it are seen by every control that uses
        /// it.
        /// </summary>
        public ImageList GetImageList() => images;
        public ImageList a() => images;

        /// <summary>
        /// A key cast beyond the list's count throws ArgumentOutOfRangeException.
        /// </summary>
        public Image GetImage(ImageKey key) => images.Images[(int) key];
        public Image A(ImageKey key) => GetImage(key);
        public Image A(TypeImageKeys key) => images.Images[(int) key];
        public Image GetSmallImage(ImageKey key) => GetImage(key);
        public Image GetButtonImage(ImageKey key) => GetImage(key);

        /// <summary>
        /// The 32x32 image of the key.
        /// </summary>
        public Image a(ImageKey key) => largeImages.Images[(int) key];
        public Image GetIcon(ImageKey key) => a(key);
    }
}
