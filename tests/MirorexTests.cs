/*
 * Tests check the controls against a native SDK library that records each placed unit, which
 * UnitOf reads back through MirorexFindUnit. Facts cover fixed sizes, constructor ids, label width
 * tracking and shared preview images. Initialization from appSettings runs in a new AppDomain,
 * where the manager's static flag starts unset. Designer and design-time tests switch
 * LicenseManager to a design-time context and restore it in finally. Tests run one at a time, so
 * the shared manager state and license context never change concurrently.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selnelin.Mirorex.Tests
{
    public class MirorexTests
    {
        [DllImport("libmirorexsdk.so")]
        private static extern bool MirorexFindUnit(IntPtr hParent, [Out] int[] aUnit);

        /// <summary>
        /// The newest unit placed in the control's window: "account sdk x y width height", or "none".
        /// </summary>
        private static string UnitOf(Control oControl)
        {
            // Six slots match the six numbers of the result: account, sdk, x, y, width, height.
            // For example, a banner made with ids 7 and 9 reads "7 9 0 0 300 280".
            int[] aUnit = new int[6];
            return MirorexFindUnit(oControl.Handle, aUnit) ? string.Join(" ", aUnit) : "none";
        }

        [Fact]
        public void BannerPlacesFixedUnitWithConstructorIds()
        {
            // The id constructor calls MirorexManager.Initialize, so the unit carries 7 and 9
            // whatever appSettings hold.
            using (MirorexBanner oBanner = new MirorexBanner(7, 9))
            {
                Assert.Equal(new Size(300, 280), oBanner.Size);
                Assert.Equal("7 9 0 0 300 280", UnitOf(oBanner));
                // The banner keeps 300x280 after a different size is set, so its size is fixed.
                oBanner.Size = new Size(500, 10);
                Assert.Equal(new Size(300, 280), oBanner.Size);
                Assert.Equal(new Size(300, 280), oBanner.BackgroundImage.Size);
                // Two reads return one instance, so the preview bitmap is shared rather than
                // rebuilt on each read.
                Assert.Same(oBanner.BackgroundImage, oBanner.BackgroundImage);
            }
        }

        [Fact]
        public void SearchBoxPlacesFixedUnit()
        {
            using (MirorexSearchBox oSearchBox = new MirorexSearchBox(3, 4))
            {
                Assert.Equal("3 4 0 0 200 33", UnitOf(oSearchBox));
                oSearchBox.Width = 400;
                Assert.Equal(new Size(200, 33), oSearchBox.Size);
                Assert.Equal(new Size(200, 33), oSearchBox.BackgroundImage.Size);
                Assert.Same(oSearchBox.BackgroundImage, oSearchBox.BackgroundImage);
            }
        }

        [Fact]
        public void LabelUnitFollowsWidthOnly()
        {
            // Initializing first sets the manager's flag, so the parameterless constructor places
            // the unit without reading appSettings.
            MirorexManager.Initialize(5, 6);
            using (MirorexLabel oLabel = new MirorexLabel())
            {
                Assert.Equal(new Size(300, 33), oLabel.Size);
                Assert.Equal("5 6 0 0 300 33", UnitOf(oLabel));
                Assert.Equal(new Size(300, 33), oLabel.BackgroundImage.Size);
                Assert.Same(oLabel.BackgroundImage, oLabel.BackgroundImage);
                // The control accepts the new height, but the unit below still reports 33, because
                // only the width reaches the SDK.
                oLabel.Size = new Size(450, 60);
                Assert.Equal(new Size(450, 60), oLabel.Size);
                Assert.Equal("5 6 0 0 450 33", UnitOf(oLabel));
            }
        }

        [Theory]
        [InlineData(null, null, typeof(MirorexNotInitializedException))]
        [InlineData("11", null, typeof(MirorexMissingConfigurationException))]
        [InlineData("11", "12", null)]
        public void UninitializedManagerReadsAppSettings(string sAccountId, string sSdkId, Type oExpected)
        {
            // The expected text uses the exception's own default message, so the test does not
            // depend on its wording. On success, the ids 11 and 12 come from the written config.
            string sExpected = oExpected == null ? "11 12 0 0 300 280"
                : oExpected.Name + ": " + ((Exception)Activator.CreateInstance(oExpected)).Message;
            Assert.Equal(sExpected, RunInFreshDomain(sAccountId, sSdkId, PlaceBanner));
        }

        [Fact]
        public void DesignTimeBannerCallsNoSdk()
        {
            // "none" means no SDK unit was placed at design time, while the preview image still
            // has the banner's 300x280 size.
            Assert.Equal("none 300x280", RunInFreshDomain(null, null, PlaceBannerAtDesignTime));
        }

        [Theory]
        [InlineData(typeof(MirorexBanner), typeof(MirorexBannerDesigner), SelectionRules.Moveable | SelectionRules.Visible)]
        [InlineData(typeof(MirorexLabel), typeof(MirorexLabelDesigner), SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.LeftSizeable | SelectionRules.RightSizeable)]
        public void DesignerSizesOnlyWhatTheControlAllows(Type oControl, Type oDesigner, SelectionRules eRules)
        {
            // The current context is saved so that finally can restore runtime mode for the later
            // tests.
            LicenseContext oContext = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new DesigntimeLicenseContext();
            try
            {
                using (DesignSurface oSurface = new DesignSurface(typeof(UserControl)))
                {
                    IDesignerHost oHost = (IDesignerHost)oSurface.GetService(typeof(IDesignerHost));
                    // CreateComponent builds the control inside the design surface, and
                    // GetDesigner returns the designer attached to it.
                    ControlDesigner oFound = (ControlDesigner)oHost.GetDesigner(oHost.CreateComponent(oControl));
                    Assert.IsType(oDesigner, oFound);
                    Assert.Equal(eRules, oFound.SelectionRules);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = oContext;
            }
        }

        private static void PlaceBanner()
        {
            string sResult;
            try
            {
                using (MirorexBanner oBanner = new MirorexBanner())
                {
                    sResult = UnitOf(oBanner);
                }
            }
            catch (MirorexException ex)
            {
                sResult = ex.GetType().Name + ": " + ex.Message;
            }
            // The delegate returns nothing and runs in the other domain, so the result is stored
            // as domain data and read back by RunInFreshDomain.
            AppDomain.CurrentDomain.SetData("result", sResult);
        }

        private static void PlaceBannerAtDesignTime()
        {
            LicenseContext oContext = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new DesigntimeLicenseContext();
            try
            {
                using (MirorexBanner oBanner = new MirorexBanner())
                {
                    Size oImage = oBanner.BackgroundImage.Size;
                    AppDomain.CurrentDomain.SetData("result", UnitOf(oBanner) + " " + oImage.Width + "x" + oImage.Height);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = oContext;
            }
        }

        /// <summary>
        /// Runs the body in a new AppDomain, whose manager nobody has initialized, with the given
        /// appSettings; returns what the body stored as "result".
        /// </summary>
        private static string RunInFreshDomain(string sAccountId, string sSdkId, CrossAppDomainDelegate oBody)
        {
            string sConfig = Path.GetTempFileName();
            // Only non-null keys are written. An omitted key makes AppSettings return null, so
            // ("11", null) fails parsing and (null, null) means not initialized.
            File.WriteAllText(sConfig, "<configuration><appSettings>"
                + (sAccountId == null ? "" : "<add key='MirorexAccountId' value='" + sAccountId + "'/>")
                + (sSdkId == null ? "" : "<add key='MirorexSdkId' value='" + sSdkId + "'/>")
                + "</appSettings></configuration>");
            AppDomainSetup oSetup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = sConfig };
            // Static fields are per domain, so the manager starts here with its flag unset,
            // whatever earlier tests did.
            AppDomain oDomain = AppDomain.CreateDomain("Mirorex", null, oSetup);
            try
            {
                oDomain.DoCallBack(oBody);
                return (string)oDomain.GetData("result");
            }
            finally
            {
                // The domain is unloaded before its config file is deleted.
                AppDomain.Unload(oDomain);
                File.Delete(sConfig);
            }
        }
    }
}
