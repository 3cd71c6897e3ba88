// One short example: a program that hosts the wrapper and drives each job, with the control
// stand-in and ComHost from stubs/ doing the host's part.
using System;
using System.Globalization;
using System.Threading;
using AxBGV2ActiveXLib;
using BGV2ActiveXLib;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// Arguments: the gauge file, then name=value for each part to set.
		/// </summary>
		public static void Main(System.String[] args)
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			AxBeauGaugeSuiteV2 gauge = new AxBeauGaugeSuiteV2();
			BeauGaugeSuiteV2 control = new BeauGaugeSuiteV2();
			ComHost.Attach(gauge, control);
			control.Advise(new AxBeauGaugeSuiteV2EventMulticaster(gauge));
			gauge.ValueChange += (sender, e) => Console.WriteLine("ValueChange: " + e.sName + " = " + e.fValue);

			Console.WriteLine("LoadGauge(" + args[0] + ") = " + gauge.LoadGauge(args[0]));
			gauge.SetBackgroundColor(0, 32, 64);
			Console.WriteLine("SetBackgroundColor(0, 32, 64) done");
			for (System.Int32 i = 1; i < args.Length; i++)
			{
				System.String[] pair = args[i].Split('=');
				System.Double value = System.Double.Parse(pair[1]);
				Console.WriteLine("SetValue(" + pair[0] + ", " + value + ") = " + gauge.SetValue(pair[0], value));
				Console.WriteLine("AddPlotPoint(" + pair[0] + ", " + i + ", " + value + ") = " + gauge.AddPlotPoint(pair[0], i, value));
			}
			Console.WriteLine("ClearPlot() = " + gauge.ClearPlot());
			gauge.GaugeVersion = 2;
			Console.WriteLine("GaugeVersion = " + gauge.GaugeVersion);
			Console.WriteLine("GetCtrlPtr() = " + gauge.GetCtrlPtr());
			gauge.AboutBox();
		}
	}
}
