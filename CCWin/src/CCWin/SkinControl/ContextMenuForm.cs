/*
 * Shows a borderless white popup form at a point given in a parent control's coordinates, hosting
 * one caller-supplied control that fills a bordered inner panel. Callers place content with
 * SetContainingControl and then call Show, which converts the point to screen coordinates,
 * positions and sizes the form, and displays it. When the form is deactivated or left it hides
 * itself unless Locked is true. Every property change runs through internal static helpers that
 * cast their object arguments to the needed WinForms type and do one member access, so an argument
 * of the wrong type throws InvalidCastException.
 */
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
	public partial class ContextMenuForm : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts false; read only through Locked, which the Deactivate and Leave handlers check
		/// before hiding.
		/// </summary>
		private bool locked;

		/// <summary>
		/// Holds the parent passed to the most recent Show call.
		/// </summary>
		private Control parentControl;

		/// <summary>
		/// Disposed with the form when non-null; InitializeComponent does not assign it.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Created in InitializeComponent; SetContainingControl replaces its children with the
		/// hosted content.
		/// </summary>
		private Panel panel;

		/// <summary>
		/// Setting this true keeps the form visible when it loses activation or focus; calling Hide
		/// still hides it.
		/// </summary>
		public bool Locked
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.locked;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.locked = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ContextMenuForm()
		{
			this.InitializeComponent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Show(Control parent, Point startLocation, int width)
		{
			this.parentControl = parent;
			// startLocation is in the parent's client coordinates: with the parent's client origin
			// at screen (100, 200), startLocation (10, 20) becomes (110, 220), which becomes the
			// form's top-left corner.
			Point point = ContextMenuForm.ControlToScreenPoint(parent, startLocation);
			// StartPosition was set to Manual in InitializeComponent, so this location is used as
			// given.
			ContextMenuForm.SetFormLocation(this, point);
			// Only the width changes; the height keeps its current value, 266 from
			// InitializeComponent unless changed since.
			ContextMenuForm.SetControlWidth(this, width);
			// Non-modal show, so this returns at once and the popup closes itself through the
			// Deactivate and Leave handlers.
			ContextMenuForm.ShowControl(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetContainingControl(Control control)
		{
			// Clear removes the previous content from the panel without disposing it, so the
			// caller still owns any replaced control.
			ContextMenuForm.ClearControls(ContextMenuForm.GetControlCollection(this.panel));
			// Fill docking makes the content follow the panel, and so the width set by Show.
			ContextMenuForm.SetDock(control, DockStyle.Fill);
			ContextMenuForm.AddControl(ContextMenuForm.GetControlCollection(this.panel), control);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ContextMenuForm_Deactivate(object sender, EventArgs e)
		{
			// Deactivate fires when another window takes activation, such as when the user clicks
			// outside the popup.
			if (!this.Locked)
			{
				this.Hide();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ContextMenuForm_Leave(object sender, EventArgs e)
		{
			// Leave gives a second route to the same hide-unless-locked rule.
			if (!this.Locked)
			{
				this.Hide();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Hide()
		{
			// Hides without disposing, so the same instance and its content can be shown again by
			// a later Show call.
			ContextMenuForm.HideControl(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The disposing flag separates an explicit Dispose call from finalization, and only
			// the former touches other managed objects.
			if (disposing && this.components != null)
			{
				ContextMenuForm.DisposeObject(this.components);
			}
			// The base call disposes the form's child controls, including the panel and whatever
			// content it still holds.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets every property while layout is suspended, then ResumeLayout(false) turns layout
		/// back on without forcing an immediate pass. No border, no control box, no icon, no
		/// taskbar entry and Manual start position let the form act as a popup; the 292 by 266
		/// client size sets the height that Show keeps.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(ContextMenuForm.GetTypeOf(typeof(ContextMenuForm).TypeHandle));
			this.panel = new System.Windows.Forms.Panel();
			ContextMenuForm.SuspendControlLayout(this);
			ContextMenuForm.SetBackColor(this.panel, ContextMenuForm.GetDefaultBackColor());
			ContextMenuForm.SetPanelBorderStyle(this.panel, System.Windows.Forms.BorderStyle.FixedSingle);
			ContextMenuForm.SetDock(this.panel, System.Windows.Forms.DockStyle.Fill);
			ContextMenuForm.SetControlLocation(this.panel, new System.Drawing.Point(0, 0));
			ContextMenuForm.SetControlName(this.panel, "panel1");
			ContextMenuForm.SetControlSize(this.panel, new System.Drawing.Size(292, 266));
			ContextMenuForm.SetTabIndex(this.panel, 0);
			ContextMenuForm.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.None);
			ContextMenuForm.SetBackColor(this, ContextMenuForm.GetDefaultBackColor());
			ContextMenuForm.SetClientSize(this, new System.Drawing.Size(292, 266));
			ContextMenuForm.SetControlBox(this, false);
			ContextMenuForm.AddControl(ContextMenuForm.GetChildControls(this), this.panel);
			ContextMenuForm.SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.None);
			ContextMenuForm.SetFormIcon(this, (global::System.Drawing.Icon)ContextMenuForm.GetResourceObject(componentResourceManager, "$this.Icon"));
			ContextMenuForm.SetComponentName(this, "ContextMenuForm");
			ContextMenuForm.SetShowIcon(this, false);
			ContextMenuForm.SetShowInTaskbar(this, false);
			ContextMenuForm.SetSizeGripStyle(this, System.Windows.Forms.SizeGripStyle.Hide);
			ContextMenuForm.SetStartPosition(this, System.Windows.Forms.FormStartPosition.Manual);
			ContextMenuForm.SetFormText(this, "ContextMenuForm");
			ContextMenuForm.AddDeactivateHandler(this, new System.EventHandler(this.ContextMenuForm_Deactivate));
			ContextMenuForm.AddLeaveHandler(this, new System.EventHandler(this.ContextMenuForm_Leave));
			ContextMenuForm.ResumeControlLayout(this, false);
		}

		/// <summary>
		/// Converts from the control's client coordinates to screen coordinates. control must be a Control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Point ControlToScreenPoint(object control, Point point)
		{
			// Returns a new Point; the argument is not modified.
			return ((Control)control).PointToScreen(point);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormLocation(object form, Point location)
		{
			((Form)form).Location = location;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlWidth(object control, int width)
		{
			((Control)control).Width = width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object control)
		{
			// Returned as object; ClearControls and AddControl cast it back to
			// Control.ControlCollection.
			return ((Control)control).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearControls(object collection)
		{
			((Control.ControlCollection)collection).Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		/// <summary>
		/// Called with this form, so Form.Hide runs on it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void HideControl(object control)
		{
			((Control)control).Hide();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Type GetTypeOf(RuntimeTypeHandle handle)
		{
			// InitializeComponent builds its resource manager from this type so the icon resource
			// key resolves against this form's resources.
			return Type.GetTypeFromHandle(handle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetDefaultBackColor()
		{
			// Used for both the form and panel backgrounds, so the content area shows no
			// contrasting edge apart from the panel's border.
			return Color.White;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		/// <summary>
		/// FixedSingle gives the panel, and so the popup, a one-pixel outline.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelBorderStyle(object panel, BorderStyle borderStyle)
		{
			((Panel)panel).BorderStyle = borderStyle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// Same effect as SetComponentName; InitializeComponent uses this one for the panel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBox(object form, bool value)
		{
			((Form)form).ControlBox = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			// Same result as GetControlCollection; InitializeComponent uses this one for the
			// form's own children.
			return ((Control)control).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resourceManager, object name)
		{
			// ComponentResourceManager derives from ResourceManager, so this cast accepts the
			// manager built in InitializeComponent.
			return ((global::System.Resources.ResourceManager)resourceManager).GetObject((string)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object form, object icon)
		{
			((Form)form).Icon = (global::System.Drawing.Icon)icon;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetComponentName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object form, bool value)
		{
			((Form)form).ShowInTaskbar = value;
		}

		/// <summary>
		/// Hide removes the resize grip so the borderless popup shows no sizing corner.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSizeGripStyle(object form, SizeGripStyle style)
		{
			((Form)form).SizeGripStyle = style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddDeactivateHandler(object form, object handler)
		{
			((Form)form).Deactivate += (System.EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddLeaveHandler(object control, object handler)
		{
			((Control)control).Leave += (System.EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
