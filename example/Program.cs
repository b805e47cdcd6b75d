// Plays Rhino's part: loads the plug-in, lists its file types and exports a new document to each file named.
using System;
using System.Linq;
using Export_SVG;
using Rhino;
using Rhino.FileIO;
using Rhino.Runtime;

// --mac forces the Mac path; |= keeps a real Mac on it.
HostUtils.RunningOnOSX |= args.Contains("--mac");
var options = new FileWriteOptions { WriteSelectedObjectsOnly = args.Contains("--selected") };
var plugIn = new ExportSvgPlugIn();
foreach (var description in plugIn.FileTypes(options).Descriptions)
{
    Console.WriteLine(description);
}

var doc = new RhinoDoc();
// Other arguments are file names.
foreach (var file in args.Where(arg => !arg.StartsWith("--")))
{
    Console.WriteLine($"{file}: {plugIn.Export(file, 0, doc, options)}");
}
