/*
 * Holds one code template (name, description and text) and moves it between memory and an XML file
 * in the template folder. The file name minus the extension is the name, and two child elements
 * hold the description and the text as CDATA. The path constructor loads at once, while SaveToFile
 * and DeleteFile find the file through TemplateRepository.GetTemplatePath using the current Name,
 * so changing Name points them at a different file. ApplyTokens returns a copy of Content with
 * date placeholders and, when a connection is available, the user name filled in; the stored
 * Content is left unchanged.
 */
using System;
using System.IO;
using System.Xml;
using App.Connections;
using App.Core;
using App.History;
using Resources2;

namespace Dialogs2;

public class CodeTemplate2 : EntityBase
{
    internal const string TokenBeginOfMonth = "$BOM";

    internal const string TokenBeginOfYear = "$BOY";

    internal const string TokenEndOfMonth = "$EOM";

    internal const string TokenEndOfYear = "$EOY";

    internal const string TokenNow = "$NOW";

    internal const string TokenToday = "$TODAY";

    internal const string TokenTomorrow = "$TOMORROW";

    internal const string TokenYesterday = "$YESTERDAY";

    internal const string TokenUserId = "$UID";

    public CodeTemplate2()
    {
    }

    public CodeTemplate2(string path)
    {
        LoadFromFile(path);
    }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Content { get; set; }

    public string GetNameOrDefault()
    {
        return Name ?? LazyStringTable.E();
    }

    public string GetDescriptionOrDefault()
    {
        return Description ?? LazyStringTable.E();
    }

    /// <summary>
    /// Deletion errors are logged and not rethrown, so callers carry on as if the delete succeeded.
    /// </summary>
    public void DeleteFile()
    {
        string path = TemplateRepository.GetTemplatePath(Name);
        try
        {
            File.Delete(path);
        }
        catch (Exception ex)
        {
            Logger.a(LazyStringTable.sD() + path + LazyStringTable.PX() + ex.Message);
        }
    }

    private void LoadFromFile(string path)
    {
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver set, the parser does not fetch external DTDs or entities that the file
        // refers to.
        xmlDocument.XmlResolver = null;
        try
        {
            xmlDocument.Load(path);
            FileInfo fileInfo = new FileInfo(path);
            // Name comes from the file name with the extension's length cut from the end. A file
            // name shorter than the extension makes Substring throw, which lands in the catch
            // below.
            Name = fileInfo.Name;
            Name = Name.Substring(0, Name.Length - LazyStringTable.zR().Length);
            XmlNode xmlNode = xmlDocument.SelectSingleNode(LazyStringTable.BbN());
            // An absent or empty element leaves the property at its previous value, which is null
            // for a fresh instance.
            if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
            {
                Description = xmlNode.InnerText;
            }

            xmlNode = xmlDocument.SelectSingleNode(LazyStringTable.Bbn());
            if (xmlNode != null && !string.IsNullOrEmpty(xmlNode.InnerText))
            {
                Content = xmlNode.InnerText;
            }
        }
        catch (Exception ex)
        {
            // Load and parse failures are only logged, so the caller gets an instance holding
            // whatever was set before the failure.
            Logger.A(Logger.LogLevel.Error2, LazyStringTable.Pw() + path + LazyStringTable.PX() + ex.Message);
        }
    }

    /// <summary>
    /// DateTime.Now is read once, so every placeholder in one call uses the same moment. Each date
    /// is formatted by FileHelper.A and passed to FileHelper.B together with its placeholder
    /// string.
    /// </summary>
    public string ApplyTokens(Database3 database)
    {
        string text = Content;
        DateTime now = DateTime.Now;
        DateTime value = new DateTime(now.Year, now.Month, 1);
        text = FileHelper.B(text, LazyStringTable.zf(), FileHelper.A(value, true));
        value = new DateTime(now.Year, 1, 1);
        text = FileHelper.B(text, LazyStringTable.zH(), FileHelper.A(value, true));
        // End of month is the first day of the following month minus one day. In December the
        // month would become 13, so it rolls to January 1 of the next year instead. For example, a
        // moment in a leap-year February gives March 1, then February 29.
        value = ((now.Month < 12) ? new DateTime(now.Year, now.Month + 1, 1) : new DateTime(now.Year + 1, 1, 1));
        value = value.AddDays(-1.0);
        text = FileHelper.B(text, LazyStringTable.zi(), FileHelper.A(value, true));
        value = new DateTime(now.Year, 12, 31);
        text = FileHelper.B(text, LazyStringTable.zK(), FileHelper.A(value, true));
        text = FileHelper.B(text, LazyStringTable.zl(), FileHelper.A(now, true));
        // value is reset to midnight today. Tomorrow is then one day on from that, and yesterday,
        // after the next step, is two days back from tomorrow.
        value = new DateTime(now.Year, now.Month, now.Day);
        text = FileHelper.B(text, LazyStringTable.zN(), FileHelper.A(value, true));
        value = value.AddDays(1.0);
        text = FileHelper.B(text, LazyStringTable.zo(), FileHelper.A(value, true));
        value = value.AddDays(-2.0);
        text = FileHelper.B(text, LazyStringTable.zQ(), FileHelper.A(value, true));
        // Without a database or connection info, the user placeholder stays in the text as it is.
        if (database != null && database.GetConnectionInfo() != null)
        {
            text = FileHelper.B(text, LazyStringTable.BBZ(), database.GetConnectionInfo().ConnectedUserName);
        }

        return text;
    }

    public void SaveToFile()
    {
        // Saving to an existing path overwrites that file. The path is built from Name, so a
        // template saved after its Name changes goes to a different file.
        string path = TemplateRepository.GetTemplatePath(Name);
        XmlDocument xmlDocument = new XmlDocument();
        XmlNode xmlNode = xmlDocument.CreateElement(LazyStringTable.cy());
        xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration(LazyStringTable.Qg(), LazyStringTable.QH(), LazyStringTable.uW()));
        xmlDocument.AppendChild(xmlNode);
        XmlNode xmlNode2 = xmlDocument.CreateElement(LazyStringTable.BbO());
        xmlNode2.AppendChild(xmlDocument.CreateCDataSection(Description));
        xmlNode.AppendChild(xmlNode2);
        xmlNode2 = xmlDocument.CreateElement(LazyStringTable.Bbo());
        xmlNode2.AppendChild(xmlDocument.CreateCDataSection(Content));
        xmlNode.AppendChild(xmlNode2);
        xmlDocument.Save(path);
    }

    /// <summary>
    /// The grid's name column displays this value, so the text shown there is Name.
    /// </summary>
    public override string ToString()
    {
        return Name ?? LazyStringTable.E();
    }
}
