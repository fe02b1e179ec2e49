/*
 * Shows one directory at a time in a DevExpress grid and lets the user walk the file system to
 * pick an .imxd file. updateFilesAndFolders rebuilds the bound list for a path. It produces either
 * a This PC view of the working directory, known folders and drives, or the visible subfolders and
 * .imxd files of that path. The path lives in _currentDir: clicking a non-file row or the up
 * button changes it and relists, while clicking a file row or choosing a file in the open dialog
 * raises FileSelected. Mouse handlers track hovered and pressed rows, which the style and
 * custom-draw handlers turn into row colors and icon-plus-name cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using iMeetingX.Gui.Helpers;
using iMeetingX.Properties;

namespace iMeetingX.Gui.Controls
{
	public partial class IMFileSystemBrowser : UserControl
	{
		#region Private Variables
		/// <summary>
		/// The grid is bound to this instance once in the constructor. updateFilesAndFolders clears
		/// and refills the same list and then calls RefreshDataSource, so assigning a new list
		/// object here would detach it from the grid.
		/// </summary>
		private List<FileDataObj> _fileList = new List<FileDataObj>();
		/// <summary>
		/// Shared navigation state: the listing, the up button and the open dialog all read it, and
		/// folder clicks overwrite it. It starts at the Personal folder, which InitUserDocuments
		/// sets again.
		/// </summary>
		private string _currentDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		#endregion

		#region Public Events
		/// <summary>
		/// A public delegate field, not an event. Both callers use ?.Invoke, so it may stay
		/// unassigned. It receives the full path of a clicked .imxd row or of the file chosen in
		/// the open dialog.
		/// </summary>
		public IMFileSystemBrowserEventHandler FileSelected;
		#endregion

		#region Constructor and Dispose of objects
		// Konstruktor
		public IMFileSystemBrowser()
		{
			// Must run first, because the following lines write captions and tooltips into the
			// controls it creates.
			InitializeComponent();

			// localized settings (for Buttons and Tooltips)
			btnDirUp.ToolTip = Utils.LocalizedString("FileBrowserBtnDirUpTooltip",
				Utils.ITStandardStringTable);

			// The designer captions are replaced by localized texts from the standard string
			// table.
			gcName.Caption = Utils.LocalizedString("FileBrowserColumnName",
				Utils.ITStandardStringTable);
			gcChanged.Caption = Utils.LocalizedString("FileBrowserColumnChanged",
				Utils.ITStandardStringTable);

			//Datenquelle binden
			gcFiles.DataSource = _fileList;

			// The data source is bound before this call, so the first listing already reaches the
			// grid.
			InitUserDocuments();
		}

		/// <summary>
		/// Initialisierung auf eigene Dokumente
		/// </summary>
		public void InitUserDocuments()
		{
			// Initialisierung auf eigene Dokumente
			_currentDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			updateFilesAndFolders(_currentDir);
		}

		/// <summary>
		/// Datenquelle des File Grid aktualisieren mit den im gewähltem Verzeichnis liegenden Ordnern und Dateien
		/// </summary>
		private void updateFilesAndFolders(string path)
		{
			// Löche freigegebene Elemente
			_fileList.Clear();

			// Visibility is reset up front because a previous call may have hidden the grid for a
			// drive that was not ready.
			lblDriveStatus.Visible = false;
			gcFiles.Visible = true;

			// Root-Verzeichnis listen?
			if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.MyComputer),
				StringComparison.OrdinalIgnoreCase))
			{
				// adjust current directory hint
				btnCurrentDir.Text = Utils.LocalizedString("ThisPC",
					Utils.ITStandardStringTable);

				// Arbeitsverzeichnis
				DirectoryInfo directoryEntry = new DirectoryInfo(Directory.GetCurrentDirectory());
				// The first This PC row is the process working directory, shown under a localized
				// caption with a folder icon. Changed stays null for all This PC rows, so that
				// column is empty for them.
				FileDataObj newEntry = new FileDataObj();
				newEntry.Name = $"{Utils.LocalizedString("FileBrowserCurrentDir", Utils.ITStandardStringTable)}";
				newEntry.FullName = directoryEntry.FullName;
				newEntry.Changed = null;
				newEntry.EntryType = "01Folder";
				newEntry.FileIcon = Resources.FolderClosed32;
				_fileList.Add(newEntry);

				// Desktop
				directoryEntry = new DirectoryInfo(KnownFolders.GetPath(KnownFolder.Desktop));
				// Desktop, Documents and Downloads come from KnownFolders and take their display
				// names and large shell icons through Utils.
				newEntry = new FileDataObj();
				newEntry.Name = Utils.GetFileOrFolderDisplayName(directoryEntry.FullName, directoryEntry.Name);
				newEntry.FullName = directoryEntry.FullName;
				newEntry.Changed = null;
				newEntry.EntryType = "02Desktop";
				newEntry.FileIcon = Utils.GetFileIconImage(newEntry.FullName,
					Utils.IconSize.Large, false);
				_fileList.Add(newEntry);

				// Documents
				directoryEntry = new DirectoryInfo(KnownFolders.GetPath(KnownFolder.Documents));
				newEntry = new FileDataObj();
				newEntry.Name = Utils.GetFileOrFolderDisplayName(directoryEntry.FullName, directoryEntry.Name);
				newEntry.FullName = directoryEntry.FullName;
				newEntry.Changed = null;
				newEntry.EntryType = "03Documents";
				newEntry.FileIcon = Utils.GetFileIconImage(newEntry.FullName, Utils.IconSize.Large,
					false);
				_fileList.Add(newEntry);

				// Downloads
				directoryEntry = new DirectoryInfo(KnownFolders.GetPath(KnownFolder.Downloads));
				newEntry = new FileDataObj();
				newEntry.Name = Utils.GetFileOrFolderDisplayName(directoryEntry.FullName, directoryEntry.Name);
				newEntry.FullName = directoryEntry.FullName;
				newEntry.Changed = null;
				newEntry.EntryType = "04Downloads";
				newEntry.FileIcon = Utils.GetFileIconImage(newEntry.FullName, Utils.IconSize.Large,
					false);
				_fileList.Add(newEntry);

				// Laufwerke
				DriveInfo[] allDriveInfos = DriveInfo.GetDrives();
				// Adds one row per drive from DriveInfo.GetDrives, in that order. Every drive row
				// gets "05Downloads"; since that differs from "10File", clicking a drive navigates
				// into its root directory.
				foreach (DriveInfo driveInfo in allDriveInfos)
				{
					newEntry = new FileDataObj();

					// Nur wenn nicht optische Datenträger verwenden wir den VolumeLabel selbst....
					if (driveInfo.DriveType != DriveType.CDRom && driveInfo.IsReady)
					{
						// VolumeLabel is read only for ready, non-optical drives. A drive labeled
						// "Data" with name "D:\" shows as "Data (D:)"; other drives show the bare
						// name, such as "E:\".
						newEntry.Name = $"{driveInfo.VolumeLabel} ({driveInfo.Name.Replace("\\", "")})";
					}
					else
					{	// ansonsten reicht auch nur der Name selbst...
						newEntry.Name = driveInfo.Name;
					}
					newEntry.FullName = driveInfo.RootDirectory.FullName;
					newEntry.Changed = null;
					newEntry.EntryType = "05Downloads";
					newEntry.FileIcon = Utils.GetFileIconImage(newEntry.FullName, Utils.IconSize.Large,
						false);
					_fileList.Add(newEntry);
				}
			}
			else
			{
				// adjust current directory hint
				if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
					StringComparison.OrdinalIgnoreCase))
				{
					// The Personal, music, videos, pictures and two desktop paths get their
					// caption from Utils, with the folder name without extension as the fallback
					// argument. All six branches make the same call.
					btnCurrentDir.Text = Utils.GetFileOrFolderDisplayName(path, (Path.GetFileNameWithoutExtension(path)));
				}
				else if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic),
					StringComparison.OrdinalIgnoreCase))
				{
					btnCurrentDir.Text = Utils.GetFileOrFolderDisplayName(path, (Path.GetFileNameWithoutExtension(path)));
				}
				else if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos),
					StringComparison.OrdinalIgnoreCase))
				{
					btnCurrentDir.Text = Utils.GetFileOrFolderDisplayName(path, (Path.GetFileNameWithoutExtension(path)));
				}
				else if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
					StringComparison.OrdinalIgnoreCase))
				{
					btnCurrentDir.Text = Utils.GetFileOrFolderDisplayName(path, (Path.GetFileNameWithoutExtension(path)));
				}
				else if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
					StringComparison.OrdinalIgnoreCase))
				{
					btnCurrentDir.Text = Utils.GetFileOrFolderDisplayName(path, (Path.GetFileNameWithoutExtension(path)));
				}
				else if (path.Equals(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
					StringComparison.OrdinalIgnoreCase))
				{
					btnCurrentDir.Text = Utils.GetFileOrFolderDisplayName(path, (Path.GetFileNameWithoutExtension(path)));
				}
				else
				{
					// Any other path is shown as a breadcrumb, so "C:\Users\Public" becomes "C: >
					// Users > Public".
					btnCurrentDir.Text = path.Replace("\\", " > ");
				}

				DriveInfo driveInfo = null;
				try
				{
					// The first character is taken as a drive letter, so "D:\Work" yields drive D.
					// If the constructor rejects it, the exception is swallowed and driveInfo
					// stays null. That sends the path to the plain listing branch below, which has
					// no readiness check.
					driveInfo = new DriveInfo(path.Substring(0, 1));
				}
				catch 
				{
					// nothing
				}

				// normales Laufwerk
				if (driveInfo != null)
				{
					// For a drive that is not ready, the grid is hidden and the label shows a
					// localized message instead; the list stays empty.
					if (driveInfo.IsReady)
					{
						lblDriveStatus.Visible = false;
						gcFiles.Visible = true;

						// Ordner
						try
						{
							// Folders are added before files, so they come first in the list, and
							// hidden entries are skipped. Only access-denied and too-long-path
							// errors are caught and written to the console; other exceptions leave
							// this method. Because the enumeration is lazy, rows added before an
							// error stay in the list.
							foreach (string dir in Directory.EnumerateDirectories(path, "*.*", SearchOption.TopDirectoryOnly))
							{
								DirectoryInfo directoryEntry = new DirectoryInfo(dir);

								// don't show hidden entries o_O
								if (directoryEntry.Attributes.HasFlag(FileAttributes.Hidden))
									continue;

								FileDataObj newEntry = new FileDataObj();
								newEntry.Name = Utils.GetFileOrFolderDisplayName(directoryEntry.FullName, directoryEntry.Name);
								newEntry.FullName = directoryEntry.FullName;
								// Unlike the This PC rows, real folders carry their last write
								// time.
								newEntry.Changed = directoryEntry.LastWriteTime;
								newEntry.EntryType = "01Folder";
								newEntry.FileIcon = Resources.FolderClosed32;
								_fileList.Add(newEntry);
							}
						}
						catch (UnauthorizedAccessException error)
						{
							Console.WriteLine(error.Message);
						}
						catch (PathTooLongException exc)
						{
							Console.WriteLine(exc.Message);
						}

						// Dateien
						try
						{
							// Only files matching *.imxd are listed, not the *.imeetingxf packages
							// that the open dialog also offers.
							foreach (string filename in Directory.GetFiles(path, "*.imxd"))
							{
								FileInfo fileEntry = new FileInfo(filename);

								// don't show hidden entries o_O
								if (fileEntry.Attributes.HasFlag(FileAttributes.Hidden))
									continue;

								FileDataObj newEntry = new FileDataObj();
								newEntry.Name = fileEntry.Name;
								newEntry.FullName = fileEntry.FullName;
								newEntry.Changed = fileEntry.LastWriteTime;
								// "10File" is the only value gridViewFiles_Click checks: these
								// rows raise FileSelected, and every other type navigates.
								newEntry.EntryType = "10File";
								newEntry.FileIcon = Resources.FileIcon32;

								_fileList.Add(newEntry);
							}
						}
						catch (UnauthorizedAccessException error)
						{
							Console.WriteLine(error.Message);
						}
						catch (PathTooLongException exc)
						{
							Console.WriteLine(exc.Message);
						}
					}
					else
					{
						gcFiles.Visible = false;
						lblDriveStatus.Visible = true;
						lblDriveStatus.Text = Utils.LocalizedString("IMEmptyDriveError", Utils.ITStandardStringTable);
					}
				}
				// Unterverzeichnis
				else
				{
					// Repeats the listing above for paths whose first character is not accepted as
					// a drive letter.
					lblDriveStatus.Visible = false;
					gcFiles.Visible = true;

					// Ordner
					try
					{
						foreach (string dir in Directory.EnumerateDirectories(path, "*.*", SearchOption.TopDirectoryOnly))
						{
							DirectoryInfo directoryEntry = new DirectoryInfo(dir);

							// don't show hidden entries o_O
							if (directoryEntry.Attributes.HasFlag(FileAttributes.Hidden))
								continue;

							FileDataObj newEntry = new FileDataObj();
							newEntry.Name = Utils.GetFileOrFolderDisplayName(directoryEntry.FullName, directoryEntry.Name);
							newEntry.FullName = directoryEntry.FullName;
							newEntry.Changed = directoryEntry.LastWriteTime;
							newEntry.EntryType = "01Folder";
							newEntry.FileIcon = Resources.FolderClosed32;
							_fileList.Add(newEntry);
						}
					}
					catch (UnauthorizedAccessException error)
					{
						Console.WriteLine(error.Message);
					}
					catch (PathTooLongException exc)
					{
						Console.WriteLine(exc.Message);
					}

					// Dateien
					try
					{
						foreach (string filename in Directory.GetFiles(path, "*.imxd"))
						{
							FileInfo fileEntry = new FileInfo(filename);

							// don't show hidden entries o_O
							if (fileEntry.Attributes.HasFlag(FileAttributes.Hidden))
								continue;

							FileDataObj newEntry = new FileDataObj();
							newEntry.Name = fileEntry.Name;
							newEntry.FullName = fileEntry.FullName;
							newEntry.Changed = fileEntry.LastWriteTime;
							newEntry.EntryType = "10File";

							newEntry.FileIcon = Resources.FileIcon32;

							_fileList.Add(newEntry);
						}
					}
					catch (UnauthorizedAccessException error)
					{
						Console.WriteLine(error.Message);
					}
					catch (PathTooLongException exc)
					{
						Console.WriteLine(exc.Message);
					}
				}

			}

			// Aktualisierung
			gcFiles.RefreshDataSource();
		}
		#endregion

		#region GUI Event Handling
		/// <summary>
		/// Button geklickt, eine Verzeichnis-Ebene zurück navigieren..
		/// </summary>
		private void btnDirUp_Click(object sender, EventArgs e)
		{
			// For "C:\Users\Public", GetParent gives "C:\Users". For a drive root such as "C:\" it
			// gives null, which leads to the This PC view.
			DirectoryInfo newCurrentDir = null;

			if (!string.IsNullOrWhiteSpace(_currentDir))
			{
				newCurrentDir = Directory.GetParent(_currentDir);
			}

			if (newCurrentDir != null)
			{
				_currentDir = newCurrentDir.FullName;
				updateFilesAndFolders(_currentDir);
			}
			else
			{
				// The This PC listing is rebuilt only when it is not already shown, so repeated
				// presses at the top do nothing.
				string thisPCFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
				if (!_currentDir.Equals(thisPCFolder, StringComparison.OrdinalIgnoreCase))
				{
					_currentDir = thisPCFolder;
					updateFilesAndFolders(_currentDir);
				}
			}
		}

		private void btnCurrentDir_Click(object sender, EventArgs e)
		{
			// Falls back to the Personal folder when no current directory is set.
			string directory = _currentDir;
			if (string.IsNullOrWhiteSpace(directory))
			{
				directory = Environment.GetFolderPath(
					System.Environment.SpecialFolder.Personal);
			}

			// show standard open file dialog and send triggered iMeetingX project package back to caller
			openFileDialog1.DefaultExt = "imxd";
			// The filter pairs two localized descriptions with *.imxd and *.imeetingxf. FileName
			// is cleared next so the designer's default text does not appear in the name box.
			openFileDialog1.Filter = Utils.LocalizedString("IMProject",
					"InfoPlist") + "|*.imxd|" +
			                         Utils.LocalizedString("IMProjectPackage",
				                         "InfoPlist") + "|*.imeetingxf";
			openFileDialog1.FileName = "";
			openFileDialog1.InitialDirectory = directory;

			// The dialog is shown inside a DialogCenteringService scope for the form hosting this
			// control, and the scope is disposed once the dialog closes. Cancelling raises
			// nothing.
			using (new DialogCenteringService(this.FindForm()))
			{
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					FileSelected?.Invoke(this, new IMFileSystemBrowserEventArgs()
					{
						Filename = openFileDialog1.FileName
					});
				}
			}
		}
		#endregion

		#region TreeList Feature

		/// <summary>
		/// Int32.MinValue marks "no row". The hot-track and clicked handles feed
		/// gridViewFiles_RowCellStyle.
		/// </summary>
		private int _hotTrackRow = Int32.MinValue;

		private int HotTrackRow
		{
			get { return _hotTrackRow; }
			set
			{
				// Repaints only on a real change. Both the old and the new row are refreshed, so
				// the previous highlight is cleared as well.
				if (_hotTrackRow != value)
				{
					var oldValue = _hotTrackRow;
					_hotTrackRow = value;
					gridViewFiles.RefreshRow(oldValue);
					gridViewFiles.RefreshRow(_hotTrackRow);
				}
			}
		}

		private int _clickedRow = Int32.MinValue;

		private int ClickedRow
		{
			get { return _clickedRow; }
			set
			{
				if (_clickedRow != value)
				{
					var oldValue = _clickedRow;
					_clickedRow = value;
					gridViewFiles.RefreshRow(oldValue);
					gridViewFiles.RefreshRow(_clickedRow);
				}
			}
		}

		/// <summary>
		/// Setting Handled replaces the grid's own header painting. It draws the background, the
		/// visible inner elements, the caption inset by 3 pixels on each side, and a border-colored
		/// line one pixel inside the right edge.
		/// </summary>
		private void gridViewThisPc_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
		{
			e.Appearance.DrawBackground(e.Cache, e.Bounds);

			foreach (DrawElementInfo drawElementInfo in e.Info.InnerElements)
			{
				if (drawElementInfo.Visible)
					DevExpress.Utils.Drawing.ObjectPainter.DrawObject(e.Cache, drawElementInfo.ElementPainter, drawElementInfo.ElementInfo);
			}

			Rectangle rect = e.Bounds;
			rect.X += 3;
			rect.Width -= 6;

			// draw header text without alignment and trimming
			e.Painter.DrawCaption(e.Info, e.Info.Caption, e.Appearance.Font,
				e.Appearance.GetForeBrush(e.Cache), rect, e.Appearance.GetStringFormat());

			// draw a vertical line at the right edge of the column header
			Point[] points = new Point[2];
			points[0] = new Point(e.Bounds.Right - 1, e.Bounds.Top);
			points[1] = new Point(e.Bounds.Right - 1, e.Bounds.Bottom);
			using (Pen lineStyle = new Pen(Utils.IMBorderColor))
			{
				e.Graphics.DrawLine(lineStyle, points[0], points[1]);
			}

			e.Handled = true;
		}

		private void gridViewThisPc_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column == gcName)
			{
				// The name cell is painted from the row object's Name, not from the column's bound
				// value. The Changed column keeps the default drawing.
				FileDataObj newEntry = (sender as GridView).GetRow(e.RowHandle) as FileDataObj;
				Rectangle rect = e.Bounds;
				Point iconPt = rect.Location;

				// Wir vergrössern leicht unseren Bereich um das Rechteck um den Icon und Text darzustellen...
				rect.Inflate(1, 1);
				// Filling with e.Appearance paints the back color set in
				// gridViewFiles_RowCellStyle, so the hover and click colors also show in this
				// column.
				e.Appearance.FillRectangle(e.Cache, rect);

				// Wir wollen den Icon in Bildgrösse darstellen
				int offsetY = (rect.Height - 32) / 2;
				// Centers a 32-pixel icon vertically. With an inflated height of 44, offsetY is 6,
				// and since iconPt was taken before Inflate, the icon sits 4 pixels below the
				// original cell top.
				iconPt.Y += offsetY - 2;

				if (newEntry != null)
				{
					if (newEntry.FileIcon != null)
					{
						e.Graphics.DrawImageUnscaled(newEntry.FileIcon, iconPt);
					}
					else
					{
						// Rows without an icon fall back to the generic file icon.
						e.Graphics.DrawImageUnscaled(Resources.FileIcon32, iconPt);
					}

					// und die Darstellung des Eintrages danach ausrichten
					rect.X += 38;
					// Text starts 38 pixels right of the cell edge, past the 32-pixel icon plus a
					// gap. The next step adds 2 more pixels and trims 4 from the width, leaving a
					// 2-pixel margin on both sides.
					rect.Width -= 38;

					// unser Text darf an den Rändern nicht klebein (somit etwas Buffer)
					rect.X += 2;
					rect.Width -= 4;

					e.Cache.DrawString(newEntry.Name, e.Appearance.GetFont(), e.Appearance.GetForeBrush(e.Cache), rect, e.Appearance.GetStringFormat());
				}

				e.Handled = true;
			}
		}

		private void gridViewFiles_StartSorting(object sender, EventArgs e)
		{
		}

		private void gridViewFiles_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressing on a cell marks its row as clicked, and pressing elsewhere clears the mark.
			// MouseUp always clears it, so the darker color shows only while the button is held.
			GridHitInfo _info = (sender as GridView).CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
			if (_info.InRowCell)
				ClickedRow = _info.RowHandle;
			else
				ClickedRow = Int32.MinValue;
		}

		private void gridViewFiles_MouseUp(object sender, MouseEventArgs e)
		{
			ClickedRow = Int32.MinValue;
		}

		private void gridViewFiles_MouseMove(object sender, MouseEventArgs e)
		{
			// Hover tracking follows the same pattern, and MouseLeave clears it when the pointer
			// exits the view.
			GridHitInfo _info = (sender as GridView).CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
			if (_info.InRowCell)
				HotTrackRow = _info.RowHandle;
			else
				HotTrackRow = Int32.MinValue;
		}

		private void gridViewFiles_MouseLeave(object sender, EventArgs e)
		{
			HotTrackRow = Int32.MinValue;
		}

		private void gridViewFiles_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// The clicked color wins over the hover color when both point to the same row.
			if (e.RowHandle == ClickedRow)
			{
				e.Appearance.BackColor = Color.FromArgb(150, 150, 150);
			}
			else if (e.RowHandle == HotTrackRow)
			{
				e.Appearance.BackColor = Color.FromArgb(197, 197, 197);
			}
		}
		#endregion    

		/// <summary>
		/// Es können Ordner bzw. Dateien ausgewählt werden
		/// </summary>
		private void gridViewFiles_Click(object sender, EventArgs e)
		{
			// MousePosition is in screen coordinates and is converted to grid client coordinates
			// before the hit test. Clicks that land outside rows are ignored. The entry itself is
			// then read through FocusedRowHandle, not through the hit row.
			GridHitInfo hitInfo = ((sender as GridView).CalcHitInfo((sender as GridView).GridControl.PointToClient(MousePosition)));
			if (hitInfo.InRow)
			{
				// Bestimme aus dem Grid heraus die gewählte Row
				FileDataObj newEntry =
					(gridViewFiles.GetRow(gridViewFiles.FocusedRowHandle) as FileDataObj);

				if (newEntry != null)
				{
					// Gehe ein Verzeichnis tiefer?
					if (newEntry.EntryType != "10File")
					{
						// Any non-file entry, including drives and the This PC shortcuts, becomes
						// the new current directory and is listed at once.
						_currentDir = newEntry.FullName;
						updateFilesAndFolders(_currentDir);
					}
					else
					{   // wir haben eine Datei gewählt...
						FileSelected?.Invoke(this, new IMFileSystemBrowserEventArgs()
						{	// wir melden den Vorgang an den Aufrufer...
							Filename = newEntry.FullName
						});
					}
				}
			}
		}


		// Helperklasse zur Aufnahme der zu webenden Daten
		private class FileDataObj
		{
			/// <summary>
			/// One grid row. EntryType is set only in updateFilesAndFolders, and the code compares
			/// it only against "10File".
			/// </summary>
			private string _entryType;
			private string _name;
			private DateTime? _changed;
			public string FullName;
			public Image FileIcon;

			/// <summary>
			/// Type of listing:
			/// 01Folder (Verzeichnis)
			/// 02Desktop (Desktop)
			/// 03Documents (Eigene Dokumente)
			/// 04Downloads (Downloads)
			/// 05Downloads (Laufwerk)
			/// 10File (Datei)
			/// </summary>
			public string EntryType
			{
				get => _entryType;
				set => _entryType = value;
			}

			/// <summary>
			/// Name des Verzeichniseintrages bzw. des Root-Filesystemelements (Desktop)
			/// </summary>
			public string Name
			{
				get => _name;
				set => _name = value;
			}

			/// <summary>
			/// Datum der letzten Änderung an dem Verzeichniseintrag (Root-Filesystemelement = null)
			/// </summary>
			public DateTime? Changed
			{
				get => _changed;
				set => _changed = value;
			}
		}
	}
}
