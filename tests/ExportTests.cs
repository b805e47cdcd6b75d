/*
 * Each test runs the example host as a separate dotnet process in its own temporary folder, writes
 * the dialog answers to its standard input and compares the whole standard output. It then checks
 * which files were left in the folder and the root element of a.svg.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

public class ExportTests
{
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

    // Runs the example host in the test's folder as a user does, answering the dialogs on its standard input.
    private string Run(string answers, params string[] args)
    {
        var start = new ProcessStartInfo("dotnet", args) { WorkingDirectory = _folder, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Insert(0, Path.Combine(AppContext.BaseDirectory, "Example.dll"));
        using var example = Process.Start(start);
        example.StandardInput.Write(answers);
        // Closing standard input ends the answers, so a prompt past the last one reads end of
        // input instead of waiting.
        example.StandardInput.Close();
        return example.StandardOutput.ReadToEnd();
    }

    // Only a.svg is written, an SVG page of that size.
    private void AssertOnlySvg(string width, string height)
    {
        Assert.Equal(new[] { "a.svg" }, Array.ConvertAll(Directory.GetFiles(_folder), Path.GetFileName));
        var svg = new XmlDocument();
        svg.Load(Path.Combine(_folder, "a.svg"));
        var page = svg.DocumentElement;
        Assert.Equal(("svg", "http://www.w3.org/2000/svg", width, height), (page.LocalName, page.NamespaceURI, page.GetAttribute("width"), page.GetAttribute("height")));
    }

    [Fact]
    public void MacExportSavesThePageAskedFor()
    {
        // Answers are used in file order: a valid size succeeds, a blank line cancels and a zero
        // size fails, so only a.svg is written.
        var output = Run("500 400\n\n0 0\n", "--mac", "a.svg", "b.svg", "c.svg");

        Assert.Equal("Scalable Vector Graphics (*.svg)\nPage width and height: a.svg: Success\nPage width and height: b.svg: Cancel\nPage width and height: c.svg: Failure\n", output);
        AssertOnlySvg("500", "400");
    }

    [Fact]
    public void ExportSavesOnePageAndOffersItNextTime()
    {
        var output = Run("800 600\n\n800 600 400 300\n0 0\n", "a.svg", "b.svg", "c.svg", "d.svg");

        Assert.Equal("Scalable Vector Graphics (*.svg)\nExport SVG: a.svg: Success\nExport SVG [800 600]: b.svg: Cancel\nExport SVG [800 600]: c.svg: Failure\nExport SVG [800 600]: d.svg: Failure\n", output);
        AssertOnlySvg("800", "600");
        // A fresh process offers no remembered size in its prompt, and the blank answer cancels.
        Assert.EndsWith("Export SVG (selected objects): e.svg: Cancel\n", Run("\n", "--selected", "e.svg"));
    }
}
