// Stands in for Rhino's RhinoCommon and Rhino.UI: only the members that Export_SVG calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using Rhino.Display;
using Rhino.FileIO;

namespace Rhino
{
    public class RhinoDoc
    {
        private static uint _lastSerialNumber;

        public uint RuntimeSerialNumber { get; } = ++_lastSerialNumber;
    }

    public class PersistentSettings
    {
    }
}

namespace Rhino.Runtime
{
    public static class HostUtils
    {
        public static bool RunningOnOSX { get; set; } = OperatingSystem.IsMacOS();
    }

    public static class Interop
    {
        public static IntPtr NativeNonConstPointer(ViewCaptureSettings settings)
        {
            return Marshal.UnsafeAddrOfPinnedArrayElement(settings.Page, 0);
        }

        public static ViewCaptureSettings ViewCaptureFromPointer(IntPtr page)
        {
            return new ViewCaptureSettings(Marshal.ReadInt32(page), Marshal.ReadInt32(page, 4));
        }
    }
}

namespace Rhino.Display
{
    public class ViewCaptureSettings
    {
        // The page's width and height in pixels, pinned where Rhino's native dialog can read them.
        internal readonly int[] Page = GC.AllocateArray<int>(2, pinned: true);

        internal ViewCaptureSettings(int width, int height)
        {
            Page[0] = width;
            Page[1] = height;
        }

        public RhinoDoc Document { get; set; }
    }

    public static class ViewCapture
    {
        // Stands in for Rhino's renderer: an empty SVG page of the settings' size.
        public static XmlDocument CaptureToSvg(ViewCaptureSettings settings)
        {
            var width = settings.Page[0];
            var height = settings.Page[1];
            if (width <= 0 || height <= 0)
            {
                return null;
            }

            var doc = new XmlDocument();
            var svg = doc.CreateElement("svg", "http://www.w3.org/2000/svg");
            svg.SetAttribute("width", width.ToString());
            svg.SetAttribute("height", height.ToString());
            doc.AppendChild(svg);
            return doc;
        }
    }
}

namespace Rhino.FileIO
{
    public class FileTypeList
    {
        internal readonly List<string> Descriptions = new List<string>();

        /// <summary>
        /// The extension argument is ignored in this stub, unlike RhinoCommon, which registers it
        /// with the description so Rhino can offer that file type.
        /// </summary>
        public int AddFileType(string description, string extension)
        {
            Descriptions.Add(description);
            return Descriptions.Count - 1;
        }
    }

    public class FileWriteOptions
    {
        public bool WriteSelectedObjectsOnly { get; set; }
    }
}

namespace Rhino.PlugIns
{
    public enum WriteFileResult
    {
        Cancel,
        Failure,
        Success
    }

    public abstract class FileExportPlugIn
    {
        public PersistentSettings Settings { get; } = new PersistentSettings();

        protected abstract FileTypeList AddFileTypes(FileWriteOptions options);

        protected abstract WriteFileResult WriteFile(string filename, int index, RhinoDoc doc, FileWriteOptions options);

        // The host's way in to the plug-in's overrides.
        public FileTypeList FileTypes(FileWriteOptions options)
        {
            return AddFileTypes(options);
        }

        public WriteFileResult Export(string filename, int index, RhinoDoc doc, FileWriteOptions options)
        {
            return WriteFile(filename, index, doc, options);
        }
    }
}

namespace Rhino.UI
{
    public static class Localization
    {
        /// <summary>
        /// In this stub the English text is returned unchanged, unlike Rhino, which looks up a
        /// translation for the current interface language.
        /// </summary>
        public static string LocalizeString(string english, int contextId)
        {
            return english;
        }
    }
}

namespace Rhino.UI.Forms
{
    public static class PrintDialogUi
    {
        // Stands in for Rhino for Mac's Eto export dialog: asks for the page's size on the console.
        public static ViewCaptureSettings EtoExportSvg(uint docSerialNumber, PersistentSettings settings)
        {
            Console.Write("Page width and height: ");
            var size = Console.ReadLine()?.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (size?.Length != 2 || !int.TryParse(size[0], out var width) || !int.TryParse(size[1], out var height))
            {
                return null;
            }

            return new ViewCaptureSettings(width, height);
        }
    }
}
