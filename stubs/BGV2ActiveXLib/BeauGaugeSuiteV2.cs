// Stand-in for the ActiveX gauge control, a renderer that can't be had here: it draws
// nothing and keeps the gauge's state, so that the wrapper's calls reach a control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Plot = System.Collections.Generic.List<(System.Double X, System.Double Y)>;

namespace BGV2ActiveXLib
{
	/// <summary>
	/// Keeps the parts of a loaded gauge with their values and plots, and calls ValueChange
	/// on each advised sink when a part's value is set.
	/// </summary>
	public class BeauGaugeSuiteV2 : _BeauGaugeSuiteV2
	{
		private static System.Int32 lastCtrlPtr;
		private readonly System.Int32 ctrlPtr = Interlocked.Increment(ref lastCtrlPtr);
		private readonly List<_BeauGaugeSuiteV2Events> sinks = new List<_BeauGaugeSuiteV2Events>();

		/// <summary>
		/// The value of each part of the loaded gauge, by name.
		/// </summary>
		public Dictionary<System.String, System.Double> Values { get; private set; } = new Dictionary<System.String, System.Double>();

		/// <summary>
		/// The points plotted for each part of the loaded gauge, by name.
		/// </summary>
		public Dictionary<System.String, Plot> Plots { get; private set; } = new Dictionary<System.String, Plot>();

		public Color BackgroundColor { get; private set; }

		public System.Int32 GaugeVersion { get; set; }

		/// <summary>
		/// Writes a line where the control shows a dialog, which would block under Xvfb.
		/// </summary>
		public void AboutBox()
		{
			Console.WriteLine("BeauGaugeSuiteV2 control stand-in, GaugeVersion " + GaugeVersion);
		}

		/// <summary>
		/// Reads one part name a line. A file that can't be read answers 0 and keeps the gauge.
		/// </summary>
		public System.Int32 LoadGauge(System.String sFilePath)
		{
			System.String[] names;
			try
			{
				names = File.ReadAllLines(sFilePath).Select(l => l.Trim()).Where(l => l.Length > 0).Distinct().ToArray();
			}
			catch( System.Exception )
			{
				return 0;
			}
			Values = names.ToDictionary(n => n, n => 0.0);
			Plots = names.ToDictionary(n => n, n => new Plot());
			return names.Length;
		}

		public void SetBackgroundColor(System.Int32 nR, System.Int32 nG, System.Int32 nB)
		{
			BackgroundColor = Color.FromArgb(nR, nG, nB);
		}

		public System.Int32 GetCtrlPtr()
		{
			return ctrlPtr;
		}

		public System.Int32 SetValue(System.String sName, System.Double fValue)
		{
			if (!Values.ContainsKey(sName))
				return 0;
			Values[sName] = fValue;
			foreach (_BeauGaugeSuiteV2Events sink in sinks.ToArray())
				sink.ValueChange(sName, fValue);
			return 1;
		}

		public System.Int32 AddPlotPoint(System.String sName, System.Double x, System.Double y)
		{
			if (!Plots.TryGetValue(sName, out Plot plot))
				return 0;
			plot.Add((x, y));
			return 1;
		}

		/// <summary>
		/// Empties every plot and answers how many points it removed.
		/// </summary>
		public System.Int32 ClearPlot()
		{
			System.Int32 removed = Plots.Values.Sum(p => p.Count);
			foreach (Plot plot in Plots.Values)
				plot.Clear();
			return removed;
		}

		/// <summary>
		/// The connection point: ValueChange reaches each advised sink.
		/// </summary>
		public void Advise(_BeauGaugeSuiteV2Events sink)
		{
			sinks.Add(sink);
		}

		public void Unadvise(_BeauGaugeSuiteV2Events sink)
		{
			sinks.Remove(sink);
		}
	}
}
