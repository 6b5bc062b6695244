#region Using Directives


#endregion

namespace DorriRia {
  /// <summary>
  /// Plain mutable fields; a new instance holds zeros and IsXYZ false.
  /// </summary>
  class MyPoint {
    public bool IsXYZ;
    public double X;
    public double Y;
    public double Z;
    public double I;
  }
}
