extern alias EvriRel;

using System;
using Xunit;

// The pure computations of EvriRel's decompiled native half that the measuring jobs rest on, called through the
// global Module1 as the native code calls them. Points are laid out as the code reads them: x, y, z doubles, 24 bytes
// apart.
public unsafe class NativeMathTests
{
    private static void RegressLine(double[] xy, out double x1, out double y1, out double x2, out double y2)
    {
        int n = xy.Length / 2;
        var points = new double[n * 3];
        for (int i = 0; i < n; i++)
        {
            points[i * 3] = xy[i * 2];
            points[i * 3 + 1] = xy[i * 2 + 1];
        }
        var ends = new double[6];
        fixed (double* p = points)
        fixed (double* e = ends)
        {
            EvriRel::Module1.regress_line((EvriRel::mypoint*)p, n, (EvriRel::mypoint*)e, (EvriRel::mypoint*)(e + 3));
        }
        x1 = ends[0]; y1 = ends[1]; x2 = ends[3]; y2 = ends[4];
    }

    [Fact]
    public void RegressLineFitsAlongTheWiderAxis()
    {
        // Wider in X: y = 2x + 1 regressed on x, ends at the smallest and largest x.
        RegressLine(new double[] { 0, 1, 1, 3, 2, 5, 3, 7 }, out double x1, out double y1, out double x2, out double y2);
        Assert.Equal(0.0, x1, 9);
        Assert.Equal(1.0, y1, 9);
        Assert.Equal(3.0, x2, 9);
        Assert.Equal(7.0, y2, 9);

        // Wider in Y: x is regressed on y (x = 0.05y - 1/6), ends at the smallest and largest y.
        RegressLine(new double[] { 0, 0, 0, 10, 1, 20 }, out x1, out y1, out x2, out y2);
        Assert.Equal(0.0, y1, 9);
        Assert.Equal(-1.0 / 6.0, x1, 9);
        Assert.Equal(20.0, y2, 9);
        Assert.Equal(1.0 - 1.0 / 6.0, x2, 9);

        // Scattered points: the least-squares line, not a line through two of them.
        RegressLine(new double[] { 0, 0, 1, 1, 2, 1, 4, 3 }, out x1, out y1, out x2, out y2);
        Assert.Equal(0.0, x1, 9);
        Assert.Equal(0.0, y1, 9);
        Assert.Equal(4.0, x2, 9);
        Assert.Equal(20.0 / 7.0, y2, 9);
    }

    private static void Polygon(double[] xy, out double area, out double perimeter)
    {
        int n = xy.Length / 2;
        var points = new double[n * 3];
        for (int i = 0; i < n; i++)
        {
            points[i * 3] = xy[i * 2];
            points[i * 3 + 1] = xy[i * 2 + 1];
        }
        double s, l;
        fixed (double* p = points)
        {
            EvriRel::Module1.get_polygon_parameter((EvriRel::mypoint*)p, n, &s, &l);
        }
        area = s;
        perimeter = l;
    }

    [Fact]
    public void PolygonAreaAndPerimeterIncludeTheClosingEdge()
    {
        Polygon(new double[] { 0, 0, 4, 0, 0, 3 }, out double area, out double perimeter);
        Assert.Equal(6.0, area, 9);
        Assert.Equal(12.0, perimeter, 9);

        // The same square counter-clockwise and clockwise: the area is unsigned.
        Polygon(new double[] { 0, 0, 2, 0, 2, 2, 0, 2 }, out area, out perimeter);
        Assert.Equal(4.0, area, 9);
        Assert.Equal(8.0, perimeter, 9);
        Polygon(new double[] { 0, 0, 0, 2, 2, 2, 2, 0 }, out area, out perimeter);
        Assert.Equal(4.0, area, 9);
        Assert.Equal(8.0, perimeter, 9);
    }

    [Fact]
    public void Solve12GivesTheRootsItCounts()
    {
        double t0 = double.NaN, t1 = double.NaN;

        // t² - 3t + 2 = 0: two roots, the larger first for a positive a.
        Assert.Equal(2, EvriRel::Module1.solve12(1, -3, 2, &t0, &t1));
        Assert.Equal(2.0, t0, 12);
        Assert.Equal(1.0, t1, 12);

        // A double root still counts as two.
        Assert.Equal(2, EvriRel::Module1.solve12(1, -4, 4, &t0, &t1));
        Assert.Equal(2.0, t0, 12);
        Assert.Equal(2.0, t1, 12);

        // a ≈ 0: the linear root in both outputs.
        Assert.Equal(1, EvriRel::Module1.solve12(1e-12, 2, -4, &t0, &t1));
        Assert.Equal(2.0, t0, 12);
        Assert.Equal(2.0, t1, 12);

        // No real root, and no equation at all: nothing is written.
        t0 = t1 = 7;
        Assert.Equal(0, EvriRel::Module1.solve12(1, 0, 1, &t0, &t1));
        Assert.Equal(0, EvriRel::Module1.solve12(0, 0, 5, &t0, &t1));
        Assert.Equal(7.0, t0);
        Assert.Equal(7.0, t1);
    }

    [Fact]
    public void AngleFromPointsIsCounterClockwiseInZeroToTwoPi()
    {
        // From the ray to (x1,y1) to the ray to (x3,y3), both from (x2,y2).
        Assert.Equal(Math.PI / 2, EvriRel::Module1.GetAngleFromPoints(6, 5, 5, 5, 5, 6), 9);
        Assert.Equal(3 * Math.PI / 2, EvriRel::Module1.GetAngleFromPoints(5, 6, 5, 5, 6, 5), 9);
        Assert.Equal(Math.PI, EvriRel::Module1.GetAngleFromPoints(1, 0, 0, 0, -1, 0), 9);
        Assert.Equal(Math.PI / 4, EvriRel::Module1.GetAngleFromPoints(0, -1, 0, 0, 1, -1), 9);

        // The four-argument form measures from the point's direction back to +X.
        Assert.Equal(7 * Math.PI / 4, EvriRel::Module1.GetAngleFromPoints(1, 1, 0, 0), 9);
        Assert.Equal(Math.PI / 2, EvriRel::Module1.GetAngleFromPoints(0, -3, 0, 0), 9);
    }

    [Fact]
    public void RgbHlsRoundTrip()
    {
        // Pure red (COLORREF 0x0000FF): saturation 255, lightness 127, hue 360° packed as 255.
        Assert.Equal(0xFF7FFFu, EvriRel::Module1.RGB2HLS(0x0000FF));
        Assert.Equal(0x0000FEu, EvriRel::Module1.HLS2RGB(0xFF7FFF));

        // A grey has no saturation and comes back exactly.
        Assert.Equal(0x008000u, EvriRel::Module1.RGB2HLS(0x808080));
        Assert.Equal(0x808080u, EvriRel::Module1.HLS2RGB(0x008000));

        // Colours come back within the rounding of the bytes.
        foreach (uint rgb in new uint[] { 0x00FF00, 0xFF0000, 0x996633, 0x336699, 0xEEFFC0, 0x102030 })
        {
            uint back = EvriRel::Module1.HLS2RGB(EvriRel::Module1.RGB2HLS(rgb));
            for (int shift = 0; shift < 24; shift += 8)
            {
                Assert.InRange((int)((back >> shift) & 0xFF) - (int)((rgb >> shift) & 0xFF), -3, 3);
            }
        }
    }
}
