/*
 * Keeps code templates as one file each in a folder under the FileHelper.E() location, and writes
 * eight built-in templates the first time that folder is created. GetTemplatePath is the one place
 * that resolves the folder, creates it and triggers that seeding. LoadAll builds a CodeTemplate2
 * from every file found there, and FindByName searches that freshly loaded list.
 * CodeTemplate2.SaveToFile and DeleteFile also go through GetTemplatePath, so the first call from
 * any of these creates the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dialogs2;
using Resources2;

namespace App.Core;

public class TemplateRepository
{
    public const string TemplateExtension = ".template";

    /// <summary>
    /// Each built-in template's Content is the same LazyStringTable string that
    /// CodeTemplate2.ApplyTokens pairs with a computed date, so expanding a default template yields
    /// just that date. Every SaveToFile here calls back into GetTemplatePath, which by then must
    /// already see the folder as existing.
    /// </summary>
    private static void CreateDefaultTemplates()
    {
        CodeTemplate2 beginOfMonth = new CodeTemplate2();
        beginOfMonth.Name = LazyStringTable.zF();
        beginOfMonth.Content = LazyStringTable.zf();
        beginOfMonth.Description = LazyStringTable.zG();
        beginOfMonth.SaveToFile();
        CodeTemplate2 beginOfYear = new CodeTemplate2();
        beginOfYear.Name = LazyStringTable.zg();
        beginOfYear.Content = LazyStringTable.zH();
        beginOfYear.Description = LazyStringTable.zh();
        beginOfYear.SaveToFile();
        CodeTemplate2 endOfMonth = new CodeTemplate2();
        endOfMonth.Name = LazyStringTable.zI();
        endOfMonth.Content = LazyStringTable.zi();
        endOfMonth.Description = LazyStringTable.zJ();
        endOfMonth.SaveToFile();
        CodeTemplate2 endOfYear = new CodeTemplate2();
        endOfYear.Name = LazyStringTable.zj();
        endOfYear.Content = LazyStringTable.zK();
        endOfYear.Description = LazyStringTable.zk();
        endOfYear.SaveToFile();
        CodeTemplate2 now = new CodeTemplate2();
        now.Name = LazyStringTable.zL();
        now.Content = LazyStringTable.zl();
        now.Description = LazyStringTable.zM();
        now.SaveToFile();
        CodeTemplate2 today = new CodeTemplate2();
        today.Name = LazyStringTable.zm();
        today.Content = LazyStringTable.zN();
        today.Description = LazyStringTable.zn();
        today.SaveToFile();
        CodeTemplate2 tomorrow = new CodeTemplate2();
        tomorrow.Name = LazyStringTable.zO();
        tomorrow.Content = LazyStringTable.zo();
        tomorrow.Description = LazyStringTable.zP();
        tomorrow.SaveToFile();
        CodeTemplate2 yesterday = new CodeTemplate2();
        yesterday.Name = LazyStringTable.zp();
        yesterday.Content = LazyStringTable.zQ();
        yesterday.Description = LazyStringTable.zq();
        yesterday.SaveToFile();
    }

    /// <summary>
    /// Reads every template file from disk on each call instead of caching them. The comparison is
    /// ordinal and ignores case, the first match wins, and null means no file matched.
    /// </summary>
    public CodeTemplate2 FindByName(string name)
    {
        List<CodeTemplate2> list = LoadAll();
        foreach (CodeTemplate2 item in list)
        {
            if (item.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return item;
            }
        }

        return null;
    }

    public static string GetTemplatePath(string name)
    {
        string text = Path.Combine(FileHelper.E(), LazyStringTable.cz());
        // The folder is created before the defaults are seeded because SaveToFile calls back into
        // this method. If the folder still did not exist at that point, each call would start
        // seeding again without end.
        if (!Directory.Exists(text))
        {
            Directory.CreateDirectory(text);
            CreateDefaultTemplates();
        }

        if (string.IsNullOrEmpty(name))
        {
            return text;
        }

        return Path.Combine(text, name + LazyStringTable.zR());
    }

    public List<CodeTemplate2> LoadAll()
    {
        List<CodeTemplate2> list = new List<CodeTemplate2>();
        // Every file in the folder becomes an entry, whatever its extension. A file that fails to
        // load is logged by the constructor and still added, with its unread properties left null.
        string path = GetTemplatePath(LazyStringTable.E());
        foreach (string item in Directory.EnumerateFiles(path))
        {
            list.Add(new CodeTemplate2(item));
        }

        return list;
    }
}
