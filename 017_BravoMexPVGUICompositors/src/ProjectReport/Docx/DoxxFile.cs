using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using QuareTix.Common.Helper;
using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    /// <summary>
    /// Класс, представляющий файл docx.
    /// </summary>
    class DoxxFile : IDisposable
    {
        readonly WordprocessingDocument docxPackage;
        uint uniqueDocPropertiesIdGenerator;

        /// <summary>
        /// Мэйн-документпарт
        /// </summary>
        public MainDocumentPart MainDocumentPart { get; }

        /// <summary>
        /// Тело документа
        /// </summary>
        public DocxBody Body { get; }

        /// <summary>
        /// Свойства документа
        /// </summary>
        public DocxDocumentProperties DocumentProperties { get; }

        /// <summary>
        /// Свойства пакета
        /// </summary>
        public PackageProperties PackageProperties { get; }

        DoxxFile(string docxFilePath, bool openForEdit)
        {
            // Makes up to 5 attempts, 200 ms apart, in case the file is briefly locked by another
            // process.
            docxPackage = Retry.Do(() => WordprocessingDocument.Open(docxFilePath, openForEdit), TimeSpan.FromMilliseconds(200), 5);
            MainDocumentPart = docxPackage.MainDocumentPart;

            Body body = docxPackage.MainDocumentPart.Document.Body;
            // The body is swapped for a DocxBody wrapper before the properties are built.
            // DocxDocumentProperties reads from that wrapper, so this order must be kept.
            Body = DocxBody.ReplaceBodyByDocxBody(body);
            DocumentProperties = new DocxDocumentProperties(Body);

            PackageProperties = docxPackage.PackageProperties;

            // Parts without a loaded root element are skipped, because their DocProperties cannot
            // be searched.
            IEnumerable<OpenXmlPartRootElement> docParts = from part in MainDocumentPart.Parts
                                                           where part.OpenXmlPart.RootElement is not null
                                                           select part.OpenXmlPart.RootElement;
            List<uint> allDocPropIds = (from part in docParts
                                        from docProp in part.Descendants<DocProperties>()
                                        select docProp.Id.Value).ToList();

            // Ids continue after the highest DocProperties id found in any part's root element, so
            // new drawings never reuse an existing id. With ids 3, 7 and 12 present, the first id
            // handed out is 13; with none present, it is 1.
            uniqueDocPropertiesIdGenerator = allDocPropIds.Any() ? allDocPropIds.Max() + 1 : 1;
        }

        /// <summary>
        /// Открыть файл
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        /// <param name="openForEdit">Открывать для редактирования документа</param>
        /// <returns></returns>
        public static DoxxFile Open(string filePath, bool openForEdit)
        {
            return new DoxxFile(filePath, openForEdit);
        }

        /// <summary>
        /// Закрыть файл
        /// </summary>
        public void Close()
        {
            docxPackage.Close();
        }

        /// <summary>
        /// Сохранить файл под другим именем
        /// </summary>
        /// <param name="filePath">Путь к файлу</param>
        public void SaveAs(string filePath)
        {
            // SaveAs writes a separate package to the new path, and that copy is closed at once.
            // This object keeps working on the package that was originally opened.
            OpenXmlPackage newDocxPackage = docxPackage.SaveAs(filePath);

            newDocxPackage.Close();
            newDocxPackage.Dispose();
        }

        /// <summary>
        /// Сохранить файл
        /// </summary>
        public void Save()
        {
            docxPackage.Save();
        }

        /// <summary>
        /// Высвобождение ресурсов
        /// </summary>
        public void Dispose()
        {
            docxPackage?.Dispose();
        }

        /// <summary>
        /// Получить уникальный id в пределах документа для элементов класса: DocProperties, Bookmark
        /// Нумерация сквозная, начинается с единицы. При открытии файла берется максимальное значение из других элементов и увеличивается на 1.
        /// </summary>
        public uint GetUniqueDocPropertiesId()
        {
            // Post-increment returns the current value, then advances it, so each call yields a
            // new id. The counter lives only in this object and restarts from the scan on the next
            // open.
            return uniqueDocPropertiesIdGenerator++;
        }
    }
}
