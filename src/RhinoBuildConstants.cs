/*
 * Holds build constants: version strings and numbers, per-platform license GUIDs, build time
 * parts, release flags and a tracking ID.
 */
using System;
static class RhinoBuildConstants {
  public const string VERSION_STRING = "6.19.19274.01012";

  public static readonly System.Guid LICENSE_GUID_WINDOWS_WIP = new System.Guid("06BB1079-5A56-47A1-AD6D-0B45183D894B");
  public static readonly System.Guid LICENSE_GUID_COMMERCIAL = new System.Guid("55500D41-3A41-4474-99B3-684032A4F4DF");
  public static readonly System.Guid LICENSE_GUID_MAC_WIP = new System.Guid("647CE25D-B13A-4D7C-8C66-F08C9BFA41DB");

  public const string MAJOR_MINOR_VERSION_STRING = "6.19";
  public const int MAJOR_VERSION = 6;
  public const int MINOR_VERSION = 19;
  /// <summary>
  /// Built on each read from MAJOR_VERSION, so a major version of 6 gives a key path ending in 6.0.
  /// </summary>
  public static string RegistryRoot { get { return String.Format("Software\\TelteRa\\Rhinoceros\\{0}.0", MAJOR_VERSION); } }

  public const string MAJOR_VERSION_STRING = "6";

  public const int YEAR = 2019;
  public const int MONTH = 10;
  public const int DAY_OF_MONTH = 1;

  public const int HOUR = 1;
  public const int MINUTE = 1;

  /// <summary>
  /// Both flags are compile-time constants, so any branch on them is fixed when the code is built.
  /// </summary>
  public const bool PRE_RELEASE = false;
  public const bool USE_COMMERCIAL_LICENSE = true;

  public const string GoogleAnalyticsRhinoTrackingID = "UA-000000-0";
}
