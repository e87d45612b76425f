/*
 * Exposes the tool's version through static members only, as a string and as a separate integer.
 */
using System;

namespace FENLETEC.Tool.Version
{
  public sealed class Version
  {
    public static string ActualVersion
    {
      get
      {
        return version;
      }
    }

    #region constructors

    /// <summary>
    /// Being private, this constructor stops code outside the class from creating instances.
    /// </summary>
    private Version()
    {

    }

    #endregion

    #region methods

    public static void ToActualVersion ()
    {
    }

    #endregion

    #region attributes

    private static string version = "2.7.8";
    /// <summary>
    /// This is not derived from the version string, so changing one leaves the other unchanged.
    /// </summary>
    public static int ActualVersionAsInt = 2007008;

    #endregion
  }
} // namespace FENLETEC.Tool.Version
