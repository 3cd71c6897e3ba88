/*
 * Hosts an ActiveX gauge control in a Windows Forms form through AxHost, passing its COM methods
 * and events through to .NET code. AxHost calls AttachInterfaces to fill ocx with the control's
 * interface, and CreateSink to connect a multicaster object to the control's event source;
 * DetachSink disconnects that link. Each property accessor and method checks ocx first and throws
 * InvalidActiveXStateException while no interface is attached. Events travel from the COM control
 * into the multicaster's ValueChange, which wraps the arguments and calls the wrapper's
 * RaiseOnValueChange, which in turn invokes the delegates added through the ValueChange event.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace AxBGV2ActiveXLib
{
	/**
	 * <code>
	 * <p>ActiveX Wrapper Class for BGV2ActiveXLib.BeauGaugeSuiteV2</p>
	 *
	 **/
	[DesignTimeVisible(true)]
	[DefaultEvent("ValueChange")]
	[System.Windows.Forms.AxHost.Clsid("{e6e4f07d-732f-4e80-9497-bfd7403dee10}")]
	public class AxBeauGaugeSuiteV2 : System.Windows.Forms.AxHost
	{
		#region BeauGaugeSuiteV2 Class Declaration
		/// <summary>
		/// Stays null until AttachInterfaces succeeds. That method swallows a failed GetOcx or
		/// cast, so ocx can remain null, and every later call then throws instead of crashing on
		/// null.
		/// </summary>
		private BGV2ActiveXLib._BeauGaugeSuiteV2 ocx = null;
		private AxBeauGaugeSuiteV2EventMulticaster eventMulticaster;
		/// <summary>
		/// Created in CreateSink and disconnected in DetachSink; it keeps the multicaster
		/// registered with the control's event source between those two calls.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The GUID passed to the base matches the Clsid attribute, so AxHost creates this exact
		/// control. AboutBox is registered so AxHost can show the control's own about dialog.
		/// </summary>
		public AxBeauGaugeSuiteV2() : base("e6e4f07d-732f-4e80-9497-bfd7403dee10")
		{
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}



		#endregion

		#region BeauGaugeSuiteV2 Property Declarations

		/// <summary>
		/// DispId 3 binds the property to the control's dispatch member. Hidden stops the designer
		/// from writing the value into generated code, so it is only read or set at run time
		/// through ocx.
		/// </summary>
		[System.Runtime.InteropServices.DispId(3)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 GaugeVersion
		{
			get
			{
				if (ocx == null)
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GaugeVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.GaugeVersion;
			}
			set
			{
				if (ocx == null)
					throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GaugeVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				ocx.GaugeVersion = value;
			}
		}
		#endregion

		#region BeauGaugeSuiteV2 Event Declarations

		private _BeauGaugeSuiteV2Events_ValueChangeEventHandler valueChangeHandler;
		public event _BeauGaugeSuiteV2Events_ValueChangeEventHandler ValueChange
		{
			// Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
			// handler between the Combine or Remove and the assignment.
			[System.Runtime.CompilerServices.MethodImpl(
				 System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.valueChangeHandler = (
					_BeauGaugeSuiteV2Events_ValueChangeEventHandler)System.Delegate
					.Combine(valueChangeHandler, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(
				System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.valueChangeHandler = (_BeauGaugeSuiteV2Events_ValueChangeEventHandler)
					System.Delegate.Remove(valueChangeHandler, value);
			}
		}
		#endregion

		#region BeauGaugeSuiteV2 Methods

		public virtual void AboutBox()
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		/// <summary>
		/// Integer results from this and the following methods come straight from the control,
		/// unchanged; the wrapper gives them no meaning.
		/// </summary>
		public virtual System.Int32 LoadGauge(System.String sFilePath)
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadGauge", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.LoadGauge(sFilePath);
		}

		public virtual void SetBackgroundColor(System.Int32 nR,System.Int32 nG,System.Int32 nB)
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBackgroundColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.SetBackgroundColor(nR,nG,nB);
		}

		public virtual System.Int32 GetCtrlPtr()
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCtrlPtr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetCtrlPtr();
		}

		public virtual System.Int32 SetValue(System.String sName,System.Double fValue)
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetValue(sName,fValue);
		}

		public virtual System.Int32 AddPlotPoint(System.String sName,System.Double x,System.Double y)
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPlotPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AddPlotPoint(sName,x,y);
		}

		public virtual System.Int32 ClearPlot()
		{
			if (ocx == null)
				throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearPlot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ClearPlot();
		}
		#endregion

		#region BeauGaugeSuiteV2 Sink Helper Functions

		/// <summary>
		/// Any exception is swallowed. If creation fails, cookie stays unset, no events are
		/// received, and ValueChange handlers are never called.
		/// </summary>
		protected override void CreateSink()
		{
			// Create a new Event Multicaster object.
			try
			{
				eventMulticaster = new AxBeauGaugeSuiteV2EventMulticaster(this);
				// Create a connection point for the source of the event ( AxHost.ConnectionPointCookie ).
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(BGV2ActiveXLib._BeauGaugeSuiteV2Events));
			}
			catch( System.Exception )
			{
				// There was an error creating the multicaster or connection point.
			}
		}

		/// <summary>
		/// The catch also absorbs the case where CreateSink left cookie unset.
		/// </summary>
		protected override void DetachSink()
		{
			// Disconnect the ConnectionPointCookie object.
			try
			{
				cookie.Disconnect();
			}
			catch( System.Exception )
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// Casts the object from GetOcx to the control's interface; on failure ocx keeps
				// its previous value.
				ocx = (BGV2ActiveXLib._BeauGaugeSuiteV2) GetOcx();
			}
			catch( System.Exception )
			{
			}
		}

		/// <summary>
		/// Called only by the multicaster. It does nothing when no handler is registered.
		/// </summary>
		internal void RaiseOnValueChange(object sender, _BeauGaugeSuiteV2Events_ValueChangeEvent e)
		{
			if (valueChangeHandler != null)
				valueChangeHandler(sender, e);
		}

		#endregion
	}
	#region BeauGaugeSuiteV2 Event Class
	/// <summary>
	/// Holds the arguments of one ValueChange notification as public fields.
	/// </summary>
	public class _BeauGaugeSuiteV2Events_ValueChangeEvent
	{

		public string sName;
		public double fValue;
		public _BeauGaugeSuiteV2Events_ValueChangeEvent(string sName, double fValue)
		{
				this.sName = sName;
				this.fValue = fValue;
		}
	}
	#endregion

	#region BeauGaugeSuiteV2 Event Multicaster Class

	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented event interface to COM, not a generated
	/// class interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxBeauGaugeSuiteV2EventMulticaster : BGV2ActiveXLib._BeauGaugeSuiteV2Events
	{
		private AxBeauGaugeSuiteV2 parent;
		public AxBeauGaugeSuiteV2EventMulticaster(AxBeauGaugeSuiteV2 parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// The control calls this through the connection point. For example, a call with "speed"
		/// and 42.5 reaches handlers as sender set to the wrapper, with e.sName "speed" and
		/// e.fValue 42.5.
		/// </summary>
		public virtual void ValueChange(System.String sName,System.Double fValue)
		{
			_BeauGaugeSuiteV2Events_ValueChangeEvent e = new _BeauGaugeSuiteV2Events_ValueChangeEvent(sName,fValue);
		 	parent.RaiseOnValueChange(parent, e);
		}

	}
	#endregion

	#region BeauGaugeSuiteV2 Delegates

	/**
	 * Delegate for ValueChange
	 **/
	public delegate void _BeauGaugeSuiteV2Events_ValueChangeEventHandler(object sender, _BeauGaugeSuiteV2Events_ValueChangeEvent e);

	#endregion
}
