/*
 * Checks with xUnit that DataComputingConfig starts its noise threshold at 25000 and lets it be
 * changed, and that ProcessResult.Create and Init size each array as expected. Two helpers group
 * the per-altitude and diagnostic arrays so each group is asserted in one Assert.All call; the
 * diagnostic group and ExtAerosolParams exist only when the flag is passed.
 */
using Xunit;

namespace DSP.Tests
{
    public class ProcessingTests
    {
        /// <summary>
        /// Arrays whose length follows the altitude count given to Create.
        /// </summary>
        private static float[][] PerAltitude(ProcessResult r)
        {
            return new[] { r.CHAPR2, r.CHBPR2, r.DPR, r.BackScattering, r.ExtAerosol, r.ExtTotal, r.ExtDust,
                r.ExtIce, r.ExtSpherical, r.PM10, r.PM2Dot5, r.Visibility, r.LnPr2, r.LnPr2Reverse };
        }

        /// <summary>
        /// Arrays allocated only when the diagnostic flag is true, null otherwise.
        /// </summary>
        private static float[][] Diagnostic(ProcessResult r)
        {
            return new[] { r.CHARAW, r.CHBRAW, r.CHASNR, r.CHBSNR, r.TotalPRDerivative };
        }

        [Fact]
        public void NoiseThresholdDefaultsTo25000AndCanBeChanged()
        {
            var config = new DataComputingConfig();
            Assert.Equal(25000f, config.RangeOfNoise);

            config.RangeOfNoise = 12000;
            Assert.Equal(12000f, config.RangeOfNoise);
        }

        [Fact]
        public void CreateSizesArraysAndAllocatesDiagnosticOnlyWhenAsked()
        {
            var result = ProcessResult.Create(300, true);
            Assert.All(PerAltitude(result), a => Assert.Equal(300, a.Length));
            // PBL, Cloudbase and HorVisibilityParams have fixed sizes 2, 4 and 5, independent of
            // the altitude count of 300.
            Assert.Equal(2, result.PBL.Length);
            Assert.Equal(4, result.Cloudbase.Length);
            Assert.Equal(5, result.HorVisibilityParams.Length);
            Assert.All(Diagnostic(result), a => Assert.Equal(300, a.Length));
            Assert.Equal(5, result.ExtAerosolParams.Length);

            var plain = ProcessResult.Create(300);
            Assert.All(PerAltitude(plain), a => Assert.Equal(300, a.Length));
            // Without the flag the diagnostics stay null rather than empty.
            Assert.All(Diagnostic(plain), Assert.Null);
            Assert.Null(plain.ExtAerosolParams);
        }

        [Fact]
        public void InitGivesEmptyArraysAndDiagnosticOnlyWhenAsked()
        {
            var result = ProcessResult.Init(true);
            Assert.All(PerAltitude(result), Assert.Empty);
            Assert.Empty(result.PBL);
            Assert.Empty(result.Cloudbase);
            Assert.Empty(result.HorVisibilityParams);
            Assert.All(Diagnostic(result), Assert.Empty);
            Assert.Empty(result.ExtAerosolParams);

            var plain = ProcessResult.Init();
            Assert.All(PerAltitude(plain), Assert.Empty);
            Assert.All(Diagnostic(plain), Assert.Null);
            Assert.Null(plain.ExtAerosolParams);
        }
    }
}
