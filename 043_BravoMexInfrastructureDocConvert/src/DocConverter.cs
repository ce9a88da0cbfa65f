/*
 * Converts and rewrites Aspose.Words documents. Each public entry point applies the embedded
 * license through Initialize, opens the file with OpenDocument, optionally stamps watermarks via
 * DocWatermark, and then writes through SaveDocument, which picks the output format from the file
 * extension. ConvertFile and AddWatermarkToDocument report the failing stage as a DocConvertResult
 * code instead of throwing, while UpdateFields lets exceptions reach the caller. PDF output
 * switches text shaping to HarfBuzz and loads the native harfbuzz.dll once per process, keeping
 * its handle in a static field.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Aspose.Words;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using Aspose.Words.Shaping.HarfBuzz;

namespace BravoMex.Infrastructure.DocConverter
{
    public static class DocConverter
    {
        /// <summary>
        /// Becomes true only after a license is applied successfully, so a failed attempt is
        /// retried on the next call.
        /// </summary>
        static bool initialized = false;
        /// <summary>
        /// Stays zero until the first successful load; after that it is reused and never released
        /// here.
        /// </summary>
        static IntPtr HarfBuzzDllHandle;
        const string HarfBuzzDllName = "harfbuzz.dll";
        
        /// <summary>
        /// The Win32 LoadLibrary returns a zero handle when the library cannot be loaded.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);
        
        /// <summary>
        /// Once the license succeeds, later calls skip ApplyLicense and return true at once.
        /// </summary>
        internal static bool Initialize()
        {
            if (!initialized)
            {
                initialized = ApplyLicense();
            }

            return initialized;
        }

        /// <summary>
        /// The license is read from an embedded resource; any exception from SetLicense becomes
        /// false rather than propagating.
        /// </summary>
        private static bool ApplyLicense()
        {
            using (var streamAsposeLicense = new MemoryStream(Properties.Resources.AsposeWordsLic))
            {
                var lic = new License();

                try
                {
                    lic.SetLicense(streamAsposeLicense);
                    
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Refreshes every field and saves back to the same path. The Initialize result is not
        /// checked, and load or save exceptions propagate.
        /// </summary>
        public static void UpdateFields(string docxFilePath)
        {
            Initialize();
            Document doc = OpenDocument(docxFilePath);
            doc.UpdateFields();
            doc.Save(docxFilePath);
        }

        /// <summary>
        /// With a null parameter no watermark is added, even though DocConvertParameter defaults
        /// AddWatermark to true. The options are used only when the output is PDF.
        /// </summary>
        public static DocConvertResult ConvertFile(string inputFilePath, string outputFilePath, DocConvertParameter parameter=null, PdfSaveOptions options = null)
        {
            if (!Initialize())
            {
                return new DocConvertResult(ConvertError.InitFailed);
            }

            Document inputDoc = null;
            try
            {
                inputDoc = OpenDocument(inputFilePath);
            }
            catch (Exception e)
            {
                return new DocConvertResult(ConvertError.LoadInputFileFailed) {Exception = e};
            }

            // A null WatermarkParameter is allowed here; DocWatermark then falls back to its
            // default text.
            if (parameter != null && parameter.AddWatermark)
            {
                try
                {
                    DocWatermark watermarkHandler = new DocWatermark();
                    watermarkHandler.AddWatermarkToDoc(inputDoc, parameter.WatermarkParameter);
                }
                catch (Exception e)
                {
                    return new DocConvertResult(ConvertError.AddWatermarkFailed) { Exception = e };
                }
            }

            try
            {
                // The parameter is passed on so SaveDocument can use an alternative HarfBuzz
                // folder.
                SaveDocument(inputDoc, outputFilePath, options, parameter);
            }
            catch (Exception e)
            {
                return new DocConvertResult(ConvertError.WriteOutputFileFailed) { Exception = e };
            }
            
            return new DocConvertResult(ConvertError.NoError);
        }

        /// <summary>
        /// Always watermarks and overwrites the file in place, with the format chosen by
        /// SaveDocument from the same extension.
        /// </summary>
        public static DocConvertResult AddWatermarkToDocument(string filePath, DocWatermarkParameter watermarkParameter)
        {
            if (!Initialize())
            {
                return new DocConvertResult(ConvertError.InitFailed);
            }

            Document document = null;
            try
            {
                document = OpenDocument(filePath);
            }
            catch (Exception e)
            {
                return new DocConvertResult(ConvertError.LoadInputFileFailed) { Exception = e };
            }


            try
            {
                DocWatermark watermarkHandler = new DocWatermark();
                watermarkHandler.AddWatermarkToDoc(document, watermarkParameter);
            }
            catch (Exception e)
            {
                return new DocConvertResult(ConvertError.AddWatermarkFailed) { Exception = e };
            }

            try
            {
                // With no parameter, a PDF target loads HarfBuzz from this assembly's folder.
                SaveDocument(document, filePath, null);
            }
            catch (Exception e)
            {
                return new DocConvertResult(ConvertError.WriteOutputFileFailed) { Exception = e };
            }
            
            return new DocConvertResult(ConvertError.NoError);
        }
        
        internal static Document OpenDocument(string inputFilePath)
        {
            string ext = Path.GetExtension(inputFilePath);
            LoadOptions options = new LoadOptions();
            // The comparison is case-insensitive, so "A.PVRX" is also loaded as Docx; other
            // extensions leave format detection to Aspose.
            if (ext.ToLower() == ".pvrx")
            {
                options.LoadFormat = LoadFormat.Docx;
            }
            return new Document(inputFilePath, options);
        }
        
        /// <summary>
        /// Maps .pvrx to Docx and both .pvrp and .pdf to Pdf; any other extension stays Unknown,
        /// and Aspose infers the format from the name. For example, "out.PVRP" is saved as Pdf.
        /// </summary>
        internal static void SaveDocument(Document inputDoc, string outputFilePath,
            PdfSaveOptions options = null, DocConvertParameter parameter = null)
        {
            string ext = Path.GetExtension(outputFilePath);

            SaveFormat saveFormat = SaveFormat.Unknown;
            if (ext.ToLower() == ".pvrx")
            {
                saveFormat = SaveFormat.Docx;
            }
            
            if (ext.ToLower() == ".pvrp")
            {
                saveFormat = SaveFormat.Pdf;
            }
            
            if (ext.ToLower() == ".pdf")
            {
                saveFormat = SaveFormat.Pdf;
            }

            if (saveFormat == SaveFormat.Pdf)
            {
                // The shaper is assigned before the DLL is loaded, so a load failure still leaves
                // it set on the document.
                inputDoc.LayoutOptions.TextShaperFactory = HarfBuzzTextShaperFactory.Instance;
                LoadHarfBuzzDll(parameter);
            }

            if (saveFormat == SaveFormat.Unknown)
            {
                inputDoc.Save(outputFilePath);
            }
            else if (saveFormat == SaveFormat.Pdf && options != null)
            {
                // The caller's PdfSaveOptions apply only to PDF targets; without them the plain
                // Pdf format is used.
                inputDoc.Save(outputFilePath, options);
            }
            else
            {
                inputDoc.Save(outputFilePath, saveFormat);
            }
        }

        /// <summary>
        /// Runs the load only while the handle is zero. The path is &lt;base&gt;\x64\harfbuzz.dll
        /// or &lt;base&gt;\x86\harfbuzz.dll, depending on process bitness. A failed load throws,
        /// which ConvertFile reports as WriteOutputFileFailed.
        /// </summary>
        private static void LoadHarfBuzzDll(DocConvertParameter parameter)
        {
            if (HarfBuzzDllHandle == IntPtr.Zero)
            {
                string harfBuzzDllLocation;
                if (parameter != null && !string.IsNullOrEmpty(parameter.AlternativeHarfBuzzDllLocation))
                {
                    harfBuzzDllLocation = parameter.AlternativeHarfBuzzDllLocation;
                }
                else
                {
                    // The default base is the folder containing this assembly.
                    harfBuzzDllLocation = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                }

                HarfBuzzDllHandle = LoadLibrary(Path.Combine(harfBuzzDllLocation,
                    Environment.Is64BitProcess ? "x64" : "x86", HarfBuzzDllName));

                if (HarfBuzzDllHandle == IntPtr.Zero)
                {
                    throw new Exception("Unable to load HarfBuzzDll");
                }
            }
        }
    }
}
