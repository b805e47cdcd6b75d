using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Export_SVG")]
[assembly: AssemblyDescription("Rhino plugin file exporter for Scalable Vector Graphics (SVG) files")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Robert TelteRa & Associates")]
[assembly: AssemblyProduct("Export_SVG")]
[assembly: AssemblyCopyright("Copyright (c) 2010-2019 Robert TelteRa & Associates")]
[assembly: AssemblyTrademark("Copyright (c) 2010-2019 Robert TelteRa & Associates")]
[assembly: AssemblyCulture("")]
[assembly: Guid("f1339878-276b-4425-8cfe-322f67cdf1b0")]
[assembly: AssemblyVersion("6.19.19274.01012")]
