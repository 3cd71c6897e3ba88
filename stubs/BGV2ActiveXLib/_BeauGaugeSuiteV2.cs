// Stand-in for the gauge control's type library (its interop assembly on Windows):
// the two interfaces that the wrapper uses, with only the members it calls.
using System;

namespace BGV2ActiveXLib
{
	/// <summary>
	/// The control's interface, which the wrapper reaches through GetOcx.
	/// </summary>
	public interface _BeauGaugeSuiteV2
	{
		System.Int32 GaugeVersion { get; set; }
		void AboutBox();
		System.Int32 LoadGauge(System.String sFilePath);
		void SetBackgroundColor(System.Int32 nR, System.Int32 nG, System.Int32 nB);
		System.Int32 GetCtrlPtr();
		System.Int32 SetValue(System.String sName, System.Double fValue);
		System.Int32 AddPlotPoint(System.String sName, System.Double x, System.Double y);
		System.Int32 ClearPlot();
	}

	/// <summary>
	/// The control's event interface, which a sink implements.
	/// </summary>
	public interface _BeauGaugeSuiteV2Events
	{
		void ValueChange(System.String sName, System.Double fValue);
	}
}
