/*
 * Makes DataGridView controls fast and flicker-free. Configure turns on double buffering, fixes
 * row sizes and stops column auto-sizing, and ConfigureTree applies it to every grid under a
 * control. Bind rebinds inside a GridUpdateScope, which holds off layout and window redraw until
 * it is disposed, so the grid repaints only once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;

namespace LorveLio
{
	internal static class GridViewPerformance
	{
		/// <summary>
		/// WM_SETREDRAW: a wParam of 0 stops the window from repainting, and 1 lets it repaint
		/// again.
		/// </summary>
		private const int WmSetRedraw = 0x000B;

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int message,
		                                        IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// DoubleBuffered is protected, so it is looked up once by reflection. If the lookup fails
		/// it stays null and Configure skips it.
		/// </summary>
		private static readonly System.Reflection.PropertyInfo DoubleBufferedProperty =
			typeof(DataGridView).GetProperty("DoubleBuffered",
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

		private sealed class GridUpdateScope : IDisposable
		{
			private readonly DataGridView _grid;
			/// <summary>
			/// Redraw is turned back on only if it was turned off here, because with no handle
			/// there is no window to send the message to.
			/// </summary>
			private readonly bool _handleCreated;
			private bool _disposed;

			internal GridUpdateScope(DataGridView grid)
			{
				_grid = grid;
				_grid.SuspendLayout();
				_handleCreated = _grid.IsHandleCreated;
				if (_handleCreated) SendMessage(_grid.Handle, WmSetRedraw, IntPtr.Zero, IntPtr.Zero);
			}

			public void Dispose()
			{
				if (_disposed) return;
				_disposed = true;
				// A grid disposed inside the scope is left alone, since touching its handle would
				// fail.
				if (_grid == null || _grid.IsDisposed) return;
				_grid.ResumeLayout(false);
				if (_handleCreated && _grid.IsHandleCreated) SendMessage(_grid.Handle, WmSetRedraw, new IntPtr(1), IntPtr.Zero);
				_grid.Invalidate(true);
			}
		}

		internal static void Configure(DataGridView grid)
		{
			if (grid == null || grid.IsDisposed) return;
			try { if (DoubleBufferedProperty != null) DoubleBufferedProperty.SetValue(grid, true, null); } catch { }
			grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			grid.AllowUserToResizeRows = false;
			grid.RowTemplate.Resizable = DataGridViewTriState.False;
			DataGridViewAutoSizeColumnsMode mode = grid.AutoSizeColumnsMode;
			// A grid that has no columns yet keeps its displayed-cells mode so that its first
			// binding can size the columns. Fill mode is also kept.
			bool startupAutoSize = grid.AutoGenerateColumns && grid.Columns.Count == 0 &&
				(mode == DataGridViewAutoSizeColumnsMode.DisplayedCells ||
				 mode == DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);
			if (!startupAutoSize && mode != DataGridViewAutoSizeColumnsMode.Fill) grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
		}

		internal static void ConfigureTree(Control root)
		{
			if (root == null || root.IsDisposed) return;
			DataGridView grid = root as DataGridView;
			if (grid != null) Configure(grid);
			foreach (Control child in root.Controls) ConfigureTree(child);
		}

		internal static void Bind(DataGridView grid, object dataSource)
		{
			if (grid == null || grid.IsDisposed) return;
			bool fillMode = grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;
			// This is computed before binding, because setting DataSource generates columns and
			// Columns.Count is no longer 0 afterwards.
			bool needsInitialAutoSize = !fillMode && grid.AutoGenerateColumns && grid.Columns.Count == 0;
			using (new GridUpdateScope(grid))
			{
				Configure(grid);
				if (!fillMode) grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				grid.DataSource = dataSource;
				if (needsInitialAutoSize && grid.Columns.Count > 0)
				{
					// Auto-sizing can throw InvalidOperationException. It is ignored so that the
					// binding stays in place with unsized columns.
					try { grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells); }
					catch (InvalidOperationException) { }
				}
			}
		}
	}
}
