/*
 * Writes a minimal .xlsx for the import tests: every value becomes an inline-string cell in one
 * sheet, packed into a zip with the content types, package relationships, workbook, workbook
 * relationships and sheet parts. Inline strings need no shared-string table, so each cell carries
 * its own text.
 */
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace JalvoVio.Tests
{
    /// <summary>
    /// Writes a small .xlsx workbook: one sheet of text cells.
    /// </summary>
    public static class Workbook
    {
        public static string Write(string path, string sheet, string[][] rows)
        {
            StringBuilder data = new StringBuilder();
            for (int r = 0; r < rows.Length; r++)
            {
                // Rows are numbered from 1.
                data.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Column letters come from 'A' + c, so references run A to Z; Escape turns
                    // angle brackets, ampersands and quotes into entities.
                    data.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape(rows[r][c]) + "</t></is></c>");
                }
                data.Append("</row>");
            }
            const string ns = "http://schemas.openxmlformats.org/";
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Add(zip, "[Content_Types].xml", "<Types xmlns=\"" + ns + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add(zip, "_rels/.rels", "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                // rId1 is resolved through xl/_rels/workbook.xml.rels to worksheets/sheet1.xml.
                Add(zip, "xl/workbook.xml", "<workbook xmlns=\"" + ns + "spreadsheetml/2006/main\" xmlns:r=\"" + ns + "officeDocument/2006/relationships\"><sheets><sheet name=\"" + sheet + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add(zip, "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + ns + "spreadsheetml/2006/main\"><sheetData>" + data + "</sheetData></worksheet>");
            }
            return path;
        }

        private static void Add(ZipArchive zip, string name, string xml)
        {
            // Disposing the writer flushes the text and closes the entry stream before the next
            // entry is created, since an archive in create mode allows one open entry at a time.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(xml);
            }
        }
    }
}
