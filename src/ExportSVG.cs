/*
 * Registers an SVG file type with Rhino's export pipeline and writes the file by turning view
 * capture settings into an SVG document with ViewCapture.CaptureToSvg. WriteFile chooses the
 * route. On macOS it hands off to WriteFileMac, which gets its settings from an Eto export dialog.
 * On other platforms it shows the native print-export dialog through the rhcommon_c entry points
 * and reads back an array of print infos, of which exactly one is required. The settings chosen on
 * that route are kept in a static field and passed to the dialog on the next export.
 */
using System;
using System.Runtime.InteropServices;
using Rhino.Display;
using Rhino.FileIO;
using Rhino.PlugIns;
using Rhino.UI;
using Rhino.UI.Forms;

namespace Export_SVG
{
    [System.Runtime.InteropServices.Guid("99baee18-4865-442f-9ac6-e09de7e743b6")]
    public class ExportSvgPlugIn : FileExportPlugIn
    {
        /// <summary>
        /// Shared by all instances for the life of the process. It stays null until a one-entry
        /// dialog result is read, so the first export passes the dialog a zero pointer for its
        /// settings.
        /// </summary>
        private static ViewCaptureSettings _savedSettings = null;

        /// <summary>
        /// Returns a native print-info array, or a zero pointer, which WriteFile treats as a
        /// cancel.
        /// </summary>
        [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr RhinoPrintExportDialog_Show2([MarshalAs(UnmanagedType.LPWStr)] string title, [MarshalAs(UnmanagedType.U1)] bool exportSelected, IntPtr constPtrPrintInfo);

        [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr CRhinoPrintInfoArray_New();
        [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void CRhinoPrintInfoArray_Delete(IntPtr p);
        [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CRhinoPrintInfoArray_Count(IntPtr p);
        [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr CRhinoPrintInfoArray_Item(IntPtr p, int index);
        [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void CRhinoPrintInfo_PageSize(IntPtr constPrintInfo, ref int pageWidth, ref int pageHeight, ref double dpi, ref int cropLeft, ref int cropTop, ref int cropRight, ref int cropBottom);

        protected override FileTypeList AddFileTypes(FileWriteOptions options)
        {
            FileTypeList types = new FileTypeList();
            types.AddFileType("Scalable Vector Graphics (*.svg)", "svg");
            return types;
        }

        protected override WriteFileResult WriteFile(string filename, int index, Rhino.RhinoDoc doc, FileWriteOptions options)
        {
            var title = Localization.LocalizeString("Export SVG", 1);

            if (Rhino.Runtime.HostUtils.RunningOnOSX)
            {
                return WriteFileMac(filename, title, doc, options);
            }

            IntPtr savedSettingsPointer = IntPtr.Zero;

            // Passes the native object behind the previous settings so the dialog can start from
            // them.
            if (_savedSettings != null)
            {
                savedSettingsPointer = Rhino.Runtime.Interop.NativeNonConstPointer(_savedSettings);
            }

            IntPtr printInfosPointer = RhinoPrintExportDialog_Show2(title, options.WriteSelectedObjectsOnly, savedSettingsPointer);

            if (IntPtr.Zero == printInfosPointer)
                return WriteFileResult.Cancel;

            // Several entries (several pages) or none cannot become a single SVG, so any count
            // other than 1 fails.
            int printInfoCount = CRhinoPrintInfoArray_Count(printInfosPointer);
            if (1 != printInfoCount)
            {
                // SVG output only comes from capturing one page's view capture settings.
                return WriteFileResult.Failure;
            }

            IntPtr printInfoPtr = CRhinoPrintInfoArray_Item(printInfosPointer, 0);
            ViewCaptureSettings vcs = Rhino.Runtime.Interop.ViewCaptureFromPointer(printInfoPtr);
            // This is stored before the capture runs, so it is kept for the next export even if
            // the capture returns null.
            _savedSettings = vcs; // Save off as static so on subsequent calls to this we can use settings

            var svgDoc = ViewCapture.CaptureToSvg(vcs);

            if (null == svgDoc)
            {
                return WriteFileResult.Failure;
            }

            CRhinoPrintInfoArray_Delete(printInfosPointer);
            svgDoc.Save(filename);
            return WriteFileResult.Success;
        }

        private WriteFileResult WriteFileMac(string filename, string title, Rhino.RhinoDoc doc, FileWriteOptions options)
        {
            // The dialog is given the document's runtime serial number and the plug-in's
            // persistent Settings; a null result means no settings were chosen.
            var vcs = PrintDialogUi.EtoExportSvg(doc.RuntimeSerialNumber, Settings);

            if (null == vcs)
            {
                return WriteFileResult.Cancel;
            }

            // The returned settings get the document attached here before they are captured.
            vcs.Document = doc;

            var svgDoc = ViewCapture.CaptureToSvg(vcs);

            if (null == svgDoc)
            {
                return WriteFileResult.Failure;
            }

            svgDoc.Save(filename);
            return WriteFileResult.Success;
        }
    }
}
