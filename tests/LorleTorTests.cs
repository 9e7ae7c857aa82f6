using System;
using LorleTor;
using LorleTor.Matrix;
using Xunit;

public class LorleTorTests
{
    // Station (100, 200, Z 10), instrument height 1.5, target height 1.2. Angles in radians:
    // the horizontal angle (plus the azimuth correction) runs clockwise from north (+Y), the
    // vertical angle is a zenith angle.
    [Theory]
    [InlineData(Math.PI / 4, Math.PI / 4, Math.PI / 2, 10.0, true, true, 110.0, 200.0, 10.3)]
    [InlineData(0.0, 0.0, Math.PI / 4, 14.142135623730951, true, true, 100.0, 210.0, 20.3)]
    [InlineData(Math.PI, 0.0, Math.PI / 2, 10.0, false, true, 100.0, 190.0, 0.0)]
    [InlineData(0.0, 0.0, Math.PI / 2, 0.0, true, false, 0.0, 0.0, 0.0)]
    public void CalcCoordinate_FromStation(double ha, double azCorr, double va, double sd, bool stationZ, bool ok, double x, double y, double z)
    {
        TXYZPoint station = new TXYZPoint(100, 200, 10, stationZ);
        TXYZPoint p;
        bool res = MathsTopo.CalcCoordinate(station, 1.5, 1.2, ha, azCorr, va, sd, false, new TDouble(), new TDouble(), new TDouble(), out p);

        Assert.Equal(ok, res);
        Assert.Equal(x, p.X, 9);
        Assert.Equal(y, p.Y, 9);
        Assert.Equal(stationZ && ok, p.Z.IsValue);
        Assert.Equal(z, p.Z.Value, 9);
    }

    // Zenith 60° over 1000 m with refraction 0.13: the horizontal distance loses and the height
    // difference gains the curvature/refraction terms.
    [Fact]
    public void CalcCoordinate_CurvatureAndRefraction()
    {
        TXYZPoint p;
        Assert.True(MathsTopo.CalcCoordinate(new TXYZPoint(100, 200, 10, true), 1.5, 1.2, 0, 0, Math.PI / 3, 1000, true, new TDouble(), new TDouble(), new TDouble(0.13, true), out p));

        Assert.Equal(1065.961926490635, p.Y, 6);
        Assert.Equal(510.35115130013685, p.Z.Value, 6);
    }

    // 10 x 10 square whose right side is a half circle of radius 5: bulging out it adds, bulging
    // in it takes off the half circle area.
    [Theory]
    [InlineData(1.0, 139.26990816987242)]
    [InlineData(-1.0, 60.730091830127584)]
    public void CalcArea_ArcSide(double bulge, double expected)
    {
        var pts = new System.Collections.Generic.List<TXYZPoint> { new TXYZPoint(0, 0, 0, false), new TXYZPoint(10, 0, 0, false), new TXYZPoint(10, 10, 0, false), new TXYZPoint(0, 10, 0, false) };
        var bulges = new System.Collections.Generic.List<double> { 0, bulge, 0, 0 };
        double area, perimeter;
        TDouble perimeter3D;
        TXYZPoint bar;

        Assert.True(Maths.CalcArea(pts, bulges, true, out area, out perimeter, out perimeter3D, out bar));
        Assert.Equal(expected, area, 6);
    }

    // Unit suffixes of distances ("m", "ft") and the DMS default parts come from the hidden
    // string table (null here), so the inputs carry no distance unit and all three DMS parts.
    [Theory]
    [InlineData("100.0000c", TAngleType.atGrades, TAngleDirection.adNorthClockwise, 4, 0.0, "100,0000c")]
    [InlineData("12°03'45\"", TAngleType.atDegreeDMS, TAngleDirection.adEastCounterclockwise, 0, 0.210530341021816, "12°03'45\"")]
    public void Angle_ParsedAndFormatted(string text, TAngleType type, TAngleDirection dir, int digits, double radians, string formatted)
    {
        bool bError;
        double a = Maths.StringToAngle(text, type, dir, false, out bError);

        Assert.False(bError);
        Assert.Equal(radians, a, 9);
        Assert.Equal(formatted, Maths.AngleToString(a, type, dir, digits, false, true));
    }

    [Theory]
    [InlineData("12.345", TDistanceUnits.duMeters, 12.345)]
    [InlineData("12,345", TDistanceUnits.duFeet, 3.762756)]
    [InlineData("12.345", TDistanceUnits.duUSFeet, 3.762763525512)]
    public void Distance_ParsedInMetresAndFormattedBack(string text, TDistanceUnits unit, double metres)
    {
        bool bError;
        double d = Maths.StringToDistance(text, unit, out bError);

        Assert.False(bError);
        Assert.Equal(metres, d, 9);
        Assert.Equal("12,345", Maths.DistanceToString(d, unit, 3, false));
    }

    [Fact]
    public void Distance_NotANumber_IsAnError()
    {
        bool bError;
        Maths.StringToDistance("1a2", TDistanceUnits.duMeters, out bError);
        Assert.True(bError);
    }

    [Fact]
    public void Cholesky_SolvesSpdSystem()
    {
        GeneralMatrix a = Matrix(new[] { 4.0, 12, -16 }, new[] { 12.0, 37, -43 }, new[] { -16.0, -43, 98 });
        GeneralMatrix b = Matrix(new[] { -20.0 }, new[] { -43.0 }, new[] { 192.0 });

        CholeskyDecomposition chol = new CholeskyDecomposition(a);
        Assert.True(chol.SPD);
        AssertColumn(chol.Solve(b), 1, 2, 3);
        Assert.False(new CholeskyDecomposition(Matrix(new[] { 1.0, 2 }, new[] { 2.0, 1 })).SPD);
    }

    // Line y = 2x + 1 through four points with residuals orthogonal to both columns, so the
    // least squares answer is exactly (2, 1): by QR and by the normal equations the GPS
    // localisation uses ((A'A)^-1 A' L).
    [Fact]
    public void LeastSquares_QrAndNormalEquationsAgree()
    {
        GeneralMatrix a = Matrix(new[] { 0.0, 1 }, new[] { 1.0, 1 }, new[] { 2.0, 1 }, new[] { 3.0, 1 });
        GeneralMatrix l = Matrix(new[] { 1.1 }, new[] { 2.9 }, new[] { 4.9 }, new[] { 7.1 });

        QRDecomposition qr = new QRDecomposition(a);
        Assert.True(qr.FullRank);
        AssertColumn(qr.Solve(l), 2, 1);
        AssertColumn(a.Solve(l), 2, 1);

        GeneralMatrix at = a.Transpose();
        AssertColumn(at.Multiply(a).Inverse().Multiply(at).Multiply(l), 2, 1);
    }

    [Fact]
    public void SquareSolve_SingularMatrix_Throws()
    {
        GeneralMatrix a = Matrix(new[] { 1.0, 2 }, new[] { 2.0, 4 });
        Assert.Throws<SystemException>(() => a.Solve(Matrix(new[] { 1.0 }, new[] { 2.0 })));
    }

    // GSI words: index 5 is the unit code, index 6 the sign, then 8 or 16 digits.
    [Theory]
    [InlineData("81..00+00012345", 12.345)]                   // mm
    [InlineData("81..00-0000000000012345", -12.345)]          // mm, 16 digits, negative
    [InlineData("81..01+00012345", 3.762756)]                 // 1/1000 ft
    [InlineData("21.322+10000000", Math.PI / 2)]              // 1/100000 gon
    [InlineData("21.324+01203456", 0.21053324990390265)]            // 12°03'45.6"
    [InlineData("81..06+00123450", 12.345)]                   // 1/10 mm
    [InlineData("81..08+01234500", 12.345)]                   // 1/100 mm
    [InlineData("81..00+0001234", 0.0)]                       // wrong length
    public void ReadGSIValue_Units(string word, double expected)
    {
        Assert.Equal(expected, MathsTopo.ReadGSIValue(word), 9);
    }

    private static GeneralMatrix Matrix(params double[][] rows)
    {
        return new GeneralMatrix(rows, rows.Length, rows[0].Length);
    }

    private static void AssertColumn(GeneralMatrix x, params double[] expected)
    {
        Assert.Equal(expected.Length, x.RowDimension);
        for (int i = 0; i < expected.Length; i++)
            Assert.Equal(expected[i], x.GetElement(i, 0), 9);
    }
}
