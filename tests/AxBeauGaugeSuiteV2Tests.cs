using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BGV2ActiveXLib;
using Xunit;

namespace AxBGV2ActiveXLib.Tests
{
	/// <summary>
	/// Drives the wrapper with the control stand-in attached as the host attaches it.
	/// </summary>
	public class AxBeauGaugeSuiteV2Tests : IDisposable
	{
		private readonly AxBeauGaugeSuiteV2 gauge = new AxBeauGaugeSuiteV2();
		private readonly BeauGaugeSuiteV2 control = new BeauGaugeSuiteV2();
		private readonly System.String gaugeFile = Path.GetTempFileName();

		public AxBeauGaugeSuiteV2Tests()
		{
			// The blank line and the padded name are dropped by the trim and the empty-line
			// filter, so the file loads two parts, "Speed" and "Rpm".
			File.WriteAllLines(gaugeFile, new[] { "Speed", "", " Rpm " });
			ComHost.Attach(gauge, control);
		}

		public void Dispose()
		{
			File.Delete(gaugeFile);
		}

		[Fact]
		public void MembersThrowUntilTheControlIsAttached()
		{
			AxBeauGaugeSuiteV2 unattached = new AxBeauGaugeSuiteV2();
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.GaugeVersion);
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.GaugeVersion = 1);
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.SetValue("Speed", 1));
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.ShowAboutBox());
			// An attached object that does not implement the control's interface still leaves the
			// wrapper unusable, as the GetCtrlPtr throw checks.
			ComHost.Attach(unattached, new object());
			Assert.Throws<AxHost.InvalidActiveXStateException>(() => unattached.GetCtrlPtr());
		}

		[Fact]
		public void GaugeVersionIsSetAndRead()
		{
			gauge.GaugeVersion = 7;
			Assert.Equal(7, control.GaugeVersion);
			Assert.Equal(7, gauge.GaugeVersion);
		}

		[Fact]
		public void LoadGaugeAnswersThePartsReadOrZeroForAMissingFile()
		{
			Assert.Equal(2, gauge.LoadGauge(gaugeFile));
			// A missing file answers 0 and keeps the parts from the first load, which the next
			// assert checks.
			Assert.Equal(0, gauge.LoadGauge(gaugeFile + ".missing"));
			Assert.Equal(new[] { "Speed", "Rpm" }, control.Values.Keys);
		}

		[Fact]
		public void SetValueKeepsAPartsValueOrAnswersZero()
		{
			control.LoadGauge(gaugeFile);
			Assert.Equal(1, gauge.SetValue("Rpm", 3200));
			Assert.Equal(0, gauge.SetValue("Bogus", 1));
			Assert.Equal(3200, control.Values["Rpm"]);
			Assert.False(control.Values.ContainsKey("Bogus"));
		}

		[Fact]
		public void AddPlotPointThenClearPlot()
		{
			control.LoadGauge(gaugeFile);
			Assert.Equal(1, gauge.AddPlotPoint("Speed", 1, 88.5));
			Assert.Equal(1, gauge.AddPlotPoint("Rpm", 2, 3200));
			Assert.Equal(0, gauge.AddPlotPoint("Bogus", 3, 1));
			Assert.Equal(new[] { (1.0, 88.5) }, control.Plots["Speed"]);
			// The count is 2 because the Bogus call added no point.
			Assert.Equal(2, gauge.ClearPlot());
			Assert.Empty(control.Plots["Rpm"]);
		}

		[Fact]
		public void SetBackgroundColorKeepsTheColourInTheControlsRange()
		{
			gauge.SetBackgroundColor(10, 20, 30);
			Assert.Equal(Color.FromArgb(10, 20, 30), control.BackgroundColor);
			Assert.Throws<ArgumentException>(() => gauge.SetBackgroundColor(256, 0, 0));
		}

		[Fact]
		public void GetCtrlPtrStandsForTheAttachedControl()
		{
			Assert.Equal(control.GetCtrlPtr(), gauge.GetCtrlPtr());
		}

		[Fact]
		public void ShowAboutBoxReachesTheControl()
		{
			control.GaugeVersion = 3;
			// Console output is captured so AboutBox's line can be read, then restored before the
			// assert.
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			gauge.ShowAboutBox();
			Console.SetOut(console);
			Assert.Contains("GaugeVersion 3", output.ToString());
		}

		[Fact]
		public void ValueChangeReachesHandlersWithTheWrapperAsSender()
		{
			control.LoadGauge(gaugeFile);
			// ComHost.Attach does not create the sink, so without this Advise the wrapper's
			// ValueChange handlers are never called.
			control.Advise(new AxBeauGaugeSuiteV2EventMulticaster(gauge));
			System.Int32 calls = 0;
			_BeauGaugeSuiteV2Events_ValueChangeEventHandler handler = (sender, e) =>
			{
				calls++;
				Assert.Same(gauge, sender);
				Assert.Equal("Speed", e.sName);
				Assert.Equal(88, e.fValue);
			};
			gauge.ValueChange += handler;
			gauge.SetValue("Speed", 88);
			gauge.ValueChange -= handler;
			// This second SetValue still reaches the multicaster, but the handler is gone, so
			// calls stays at 1.
			gauge.SetValue("Speed", 90);
			Assert.Equal(1, calls);
		}
	}
}
