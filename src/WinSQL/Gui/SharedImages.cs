/*
 * Holds the application's shared toolbar and menu images in two ImageLists that
 * InitializeComponent loads from the form's resource stream. GetInstance builds one shared
 * instance on first use and sets white as the transparent colour of the main list. Callers pass an
 * IMG_INDEX or IMG_INDEX_32x32 value, which is cast to an int position in the matching list. The
 * form itself only carries the lists and is never shown by this code.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinSQL.Gui
{
	/// <summary>
	/// This is the class that houses the shared application images used by many of the toolbars.
	/// </summary>
	public class SharedImages : Form
	{
		/// <summary>
		/// Filled from the "imgMain.ImageStream" resource. Each IMG_INDEX value is a position in
		/// this list, so inserting an image anywhere but the end shifts every later index.
		/// </summary>
		private System.Windows.Forms.ImageList imgMain;
		/// <summary>
		/// Second list, holding two images addressed through IMG_INDEX_32x32.
		/// </summary>
		private System.Windows.Forms.ImageList imgList32x32;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public static Color PurpleBack = Color.FromArgb(204, 0, 204);
		/// <summary>
		/// Stays null until the first GetInstance call, then holds that one instance for the rest
		/// of the run.
		/// </summary>
		private static SharedImages _singleton;

		/// <summary>
		/// Ordinal values corresponding to their respective images in the Shared Image List.
		/// ImageList starts at index zero.
		/// </summary>
		public enum IMG_INDEX
		{
			/// <summary>
			/// Values are positions in imgMain, not keys, and are not unique. For example,
			/// IMG_TREE_VIEW_SYS_TABLE and IMG_TREE_VIEW_TABLES are both 12, so converting 12 back
			/// to a name gives just one of them.
			/// </summary>
			IMG_TREE_VIEW_FIELD = 4,
			IMG_MENU_DELETE = 10,
			IMG_TREE_VIEW_SYS_TABLE = 12,
			IMG_TREE_VIEW_TABLES = 12,
			IMG_MENU_FILE_NEW_CONNECTION = 19,
			IMG_TREE_VIEW_FIELDS = 21,
			IMG_FILTER = 23,
			IMG_BUTTON_FIRST_REC = 24,
			IMG_TREE_VIEW_INDEXES = 25,
			IMG_TREE_INTELLITIP_FIELD = 27,
			IMG_TREE_VIEW_DATA_TYPE = 27,
			IMG_DISPLAY_ALL_COLUMNS = 30,
			IMG_MENU_INSERT_RECORD = 30,
			IMG_BUTTON_LAST_REC = 33,
			IMG_TREE_VIEW_TABLE2 = 36,
			IMG_TREE_VIEW_ROOT = 37,
			IMG_TAB_RESULTS = 43,
			IMG_MENU_FILE_QUERY_PAGE = 46,
			IMG_MENU_DATA_DIFF = 47,
			IMG_MENU_SCHEMA_DIFF = 48,
			IMG_DELETE_QUERY_PAGE = 53,
			IMG_MENU_EDIT_SEARCH_AGAIN = 54,
			IMG_TREE_VIEW_TRIGGERS = 55,
			IMG_TREE_NODE_CUSTOM_TABLES = 56,
			IMG_TREE_VIEW_TABLE = 57,
			IMG_TREE_VIEW_DATA_TYPES = 58,
			IMG_MENU_FILE_OPEN_DATA_FOLDER = 58,
			IMG_MENU_FILE_MANAGE_FILE_EXT = 59,
			IMG_MENU_EDIT_LOWER_CASE = 59,
			IMG_MENU_EDIT_INDENT_CODE = 60,
			IMG_MENU_EDIT_UNDENT_CODE = 61,
			IMG_MENU_EDIT_UPPER_CASE = 62,
			IMG_TREE_VIEW_PROCEDURE = 63,
			IMG_MENU_EDIT_COMMENT_BLOCK = 65,
			IMG_TAB_QUERY = 66,
			IMG_MENU_SQL_SCRIPTS = 66,
			IMG_MENU_EDIT_UNCOMMENT_BLOCK = 66,
			IMG_MENU_VIEW_REFRESH_CATALOG = 68,
			IMG_MENU_DELETE_RECORD = 71,
			IMG_BROWSE_FILE = 72,
			IMG_MENU_FILE_OPEN_EXISTING_CONNECTION = 72,
			IMG_MENU_FILE_CLOSE = 73,
			IMG_MENU_FILE_OPEN_ODBC_MGR = 74,
			IMG_TREE_VIEW_BROWSEDATA = 75,
			IMG_MENU_EDIT_COPY = 77,
			IMG_MENU_QUERY_RESULTS_IN_TEXT = 80,
			IMG_MENU_FILE_OPEN_NEW_CONNECTION = 81,
			IMG_MENU_EDIT_CUT = 82,
			IMG_DELETE_TASK = 86,
			IMG_MENU_QUERY_RESULTS_IN_GRID = 89,
			IMG_TREE_VIEW_MANAGE_RELATIONSHIPS = 90,
			IMG_MENU_EXECUTE = 91,
			IMG_MENU_EXPLAIN = 92,
			IMG_MENU_EXPORT_SQL_SCRIPTS = 93,
			IMG_MENU_EXPORT_RESULTS = 94,
			IMG_RESULT_TAB = 95,
			IMG_AI_TAB = 96,
			IMG_MENU_EXPORT_TO_HTML = 97,
			IMG_MENU_EDIT_FIND = 98,
			IMG_HELP = 99,
			IMG_MENU_IMPORT = 101,
			IMG_MENU_SCHEDULER = 102,
			IMG_MENU_CREATE_DATABAG = 103,
			IMG_MENU_QUERY_RESULTS_IN_FORM = 106,
			IMG_NEW_QUERY_PAGE = 107,
			IMG_OPEN_SQL_SCRIPT = 109,
			IMG_QUERY_EXPORT_TO_DB = 111,
			IMG_MENU_EDIT_PASTE = 112,
			IMG_MENU_FILE_PRINT = 113,
			IMG_MENU_VIEW_SWITCH = 115,
			IMG_MENU_FILE_RECONNECT = 119,
			IMG_MENU_FILE_DISCONNECT = 122,
			IMG_MENU_EDIT_REPLACE = 123,
			IMG_TAB_HISTORY = 124,
			IMG_MENU_FILE_SAVE_NAMED_QUERY = 124,
			IMG_SAVE_PAGE = 125,
			IMG_MENU_FILE_SAVE = 125,
			IMG_MENU_FILE_SAVEAS = 126,
			IMG_MENU_FILE_SAVE_WORKBOOK = 127,
			IMG_SAVE_WORKBOOK = 127,
			IMG_MENU_FILE_SAVEAS_WORKBOOK = 129,
			IMG_ADD_TASK = 130,
			IMG_TAB_CATALOG = 131,
			IMG_MENU_INSERT_INTO_STMT = 132,
			IMG_BACKUP = 135,
			IMG_MENU_UPDATE_RECORD = 136,
			IMG_MODIFY_TASK = 142,
			IMG_MENU_EXECUTE_IN_TEXT = 166,
			IMG_TREE_NODE_CUSTOM_TABLE = 166,
			IMG_MENU_QUERY_EXPLAIN_SQL = 168,
			IMG_MENU_TEST_DATA_GENERATION = 173,
			IMG_MENU_QUERY_PUBLISH_HTML = 178,
			IMG_MENU_QUERY_APPLY_CODE_TEMPLATE = 183,
			IMG_EMAIL_TYPE = 184,
			IMG_ADMIN_USER = 187,
			IMG_TREE_VIEW_VIEW = 192,
			IMG_TREE_EXTENDED_NODE = 192,
			IMG_TREE_EXTENDED_NODES = 194,
			IMG_TREE_VIEW_PROCEDURES = 195,
			IMG_QUERY_EDITABLE = 195,
			/// <summary>
			/// This value sits out of numeric order and shares position 53 with
			/// IMG_DELETE_QUERY_PAGE.
			/// </summary>
			IMG_QUERY_NOT_EDITABLE = 53,
			IMG_MENU_CREATE_TABLE_STMT = 198,
			IMG_GUIDE_ME = 200,
			IMG_QUERY_SCRIPT = 201,
			IMG_TREE_VIEW_TRIGGER = 202,
			IMG_QUERY_EXPORT_INSERT_SCRIPTS = 204,
			IMG_MENU_EXECUTE_IN_GRID = 206,
			IMG_MENU_EDIT_SELECT_ALL = 207,
			IMG_OPEN_IN_EXCEL = 208,
			IMG_QUERY_EXPORT_FROM_EXCEL = 210,
			IMG_QUERY_EXPORT_FROM_TEXT = 212,
			IMG_MENU_EXECUTE_IN_FORM = 212,
			IMG_MENU_FILE_PRINT_SETUP = 221,
			IMG_STOP_QUERY_EXECUTION = 223,
			IMG_MENU_EDIT_UNDO = 226,
			IMG_MENU_FILE_EXIT = 227,
			IMG_MENU_EDIT_OPTIONS = 230,
			IMG_ODBC_MANAGER = 231,
			IMG_CHECKMARK = 234,
			IMG_WINSQL_LOGO_GIF = 236,
			IMG_ZOOM = 238,
			IMG_RED_BULLET = 240,
			IMG_GREEEN_BULLET = 241,
			IMG_OKAY = 242,
			IMG_CANCEL = 243,
			IMG_BUTTON_NEXT_REC = 244,
			IMG_BUTTON_PREVIOUS_REC = 245,
			IMG_BUTTON_NEXT = 246,
			IMG_BUTTON_PREVIOUS = 247,
			IMG_BUTTON_FINISH = 248,
			IMG_ZOOM_IN = 249,
			IMG_ZOOM_OUT = 250,
			IMG_KEY = 251,
			IMG_MINUS = 252,
			IMG_PLUS = 253,
			IMG_ARROW_DOWN = 254,
			IMG_ARROW_UP = 255,
			CHECKBOX_CHECKED = 256,
			CHECKBOX_UNCHECKED = 257,
			IMG_CHECKMARKS = 258,
			DB_DYNAMIC = 259,
			DB_STATIC = 260,
			IMG_TILE_A = 261,
			IMG_TILE_C = 262,
			IMG_TILE_D = 263,
			IMG_ER_DIAGRAM = 264,
			IMG_PREFERENCES = 265,
			IMG_CONFIG = 266,
			/// <summary>
			/// 267 is the last position keyed in InitializeComponent, so an image appended to the
			/// stream would take 268.
			/// </summary>
			IMG_AI = 267,
		}

		/// <summary>
		/// Positions 0 and 1 use the same file keys, DatabaseRun32.png and DatabaseSecure32.png,
		/// that sit at 259 and 260 in the main list.
		/// </summary>
		public enum IMG_INDEX_32x32
		{
			DB_DYNAMIC = 0,
			DB_STATIC = 1,
		}

		public SharedImages()
		{
			// InitializeComponent must run first so both lists exist before anything reads them,
			// including GetInstance setting TransparentColor.
			InitializeComponent();
			InternationalizeControls();
		}

		/// <summary>
		/// Only way to get the SharedImage ImageManager at runtime.
		/// </summary>
		/// <returns></returns>
		public static SharedImages GetInstance()
		{
			// If singleton doesn't exist yet ...
  			if (_singleton == null)
			{
				// create it.
				_singleton = new SharedImages();

				// This overrides the Transparent value set in InitializeComponent, but only on the
				// shared instance; one made directly with new keeps Transparent.
				_singleton.imgMain.TransparentColor = Color.White;
			}

			return _singleton;
		}

		public Image GetImage(IMG_INDEX index)
		{
			// A value with no image at that position makes the ImageList indexer throw
			// ArgumentOutOfRangeException.
			Image img = imgMain.Images[(int) index];
			return (Image) img;
		}

		public Image GetImage32x32(IMG_INDEX_32x32 index)
		{
			Image img = imgList32x32.Images[(int)index];
			return (Image)img;
		}

		/// <summary>
		/// Keys white out of Bitmap images; any other image type is fetched again and returned
		/// unchanged.
		/// </summary>
		public Image GetTransparentImage(IMG_INDEX index)
		{
			Bitmap bmp;

			bmp = imgMain.Images[(int) index] as Bitmap;

			if (bmp != null)
			{
				// MakeTransparent changes the returned bitmap in place, so white pixels become
				// fully transparent in what the caller receives.
				bmp.MakeTransparent(Color.White);
				return bmp;
			}
			else
			{
				return imgMain.Images[(int) index];
			}
		}

		/// <summary>
		/// Returns the live list rather than a copy, so controls can use it as their ImageList and
		/// share the same indices.
		/// </summary>
		public System.Windows.Forms.ImageList GetImageList()
		{
			return imgMain;
		}
	
		//------------------------------------------------------------
		//	InternationalizeControls()
		//------------------------------------------------------------
		private void InternationalizeControls()
		{	
			// Takes the title from the resource strings, replacing the "Form1" that
			// InitializeComponent sets.
			Text = WinSQL.Properties.Strings.Form;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Both ImageLists were created with components as their container, so disposing
			// components also disposes them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedImages));
			this.imgMain = new System.Windows.Forms.ImageList(components);
			this.imgList32x32 = new System.Windows.Forms.ImageList(components);
			this.SuspendLayout();
			//
			// imgMain
			//
			this.imgMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMain.ImageStream")));
			this.imgMain.TransparentColor = System.Drawing.Color.Transparent;
			this.imgMain.Images.SetKeyName(0, "computescalar.bmp");
			this.imgMain.Images.SetKeyName(1, "auto_correct_16.bmp");
			this.imgMain.Images.SetKeyName(2, "Cancel.bmp");
			this.imgMain.Images.SetKeyName(3, "Cancel2.bmp");
			this.imgMain.Images.SetKeyName(4, "cube.bmp");
			this.imgMain.Images.SetKeyName(5, "cube.gif");
			this.imgMain.Images.SetKeyName(6, "cursorrefresh.bmp");
			this.imgMain.Images.SetKeyName(7, "cursorsnapshot.bmp");
			this.imgMain.Images.SetKeyName(8, "DataDiff.ico");
			this.imgMain.Images.SetKeyName(9, "DBDiff.ico");
			this.imgMain.Images.SetKeyName(10, "delete.bmp");
			this.imgMain.Images.SetKeyName(11, "dependency.bmp");
			this.imgMain.Images.SetKeyName(12, "editinwindow.bmp");
			this.imgMain.Images.SetKeyName(13, "ERDiag.ico");
			this.imgMain.Images.SetKeyName(14, "ExcelImport.jpg");
			this.imgMain.Images.SetKeyName(15, "exit_16.bmp");
			this.imgMain.Images.SetKeyName(16, "exit_16_d.bmp");
			this.imgMain.Images.SetKeyName(17, "exit_16_h.bmp");
			this.imgMain.Images.SetKeyName(18, "ExportTemplate.ico");
			this.imgMain.Images.SetKeyName(19, "fetch.bmp");
			this.imgMain.Images.SetKeyName(20, "fields.bmp");
			this.imgMain.Images.SetKeyName(21, "fields.gif");
			this.imgMain.Images.SetKeyName(22, "film_clip16.bmp");
			this.imgMain.Images.SetKeyName(23, "filter.bmp");
			this.imgMain.Images.SetKeyName(24, "first_rec.bmp");
			this.imgMain.Images.SetKeyName(25, "firstrow.bmp");
			this.imgMain.Images.SetKeyName(26, "forupdate.bmp");
			this.imgMain.Images.SetKeyName(27, "generaterow.bmp");
			this.imgMain.Images.SetKeyName(28, "help_24.ico");
			this.imgMain.Images.SetKeyName(29, "indexes.bmp");
			this.imgMain.Images.SetKeyName(30, "insertrow.bmp");
			this.imgMain.Images.SetKeyName(31, "job_start.bmp");
			this.imgMain.Images.SetKeyName(32, "last_rec.bmp");
			this.imgMain.Images.SetKeyName(33, "last_rec1.bmp");
			this.imgMain.Images.SetKeyName(34, "line_bezier_red_16.bmp");
			this.imgMain.Images.SetKeyName(35, "logrowscan.bmp");
			this.imgMain.Images.SetKeyName(36, "main_detail.bmp");
			this.imgMain.Images.SetKeyName(37, "main_frame.bmp");
			this.imgMain.Images.SetKeyName(38, "main_frame_edit.bmp");
			this.imgMain.Images.SetKeyName(39, "main_frame_explain.bmp");
			this.imgMain.Images.SetKeyName(40, "main_frame_query.bmp");
			this.imgMain.Images.SetKeyName(41, "main_frame_query_prod.bmp");
			this.imgMain.Images.SetKeyName(42, "main_query.bmp");
			this.imgMain.Images.SetKeyName(43, "materializedview.bmp");
			this.imgMain.Images.SetKeyName(44, "materializedviewlog.bmp");
			this.imgMain.Images.SetKeyName(45, "menu_about.bmp");
			this.imgMain.Images.SetKeyName(46, "menu_adddir.bmp");
			this.imgMain.Images.SetKeyName(47, "menu_analyzer.bmp");
			this.imgMain.Images.SetKeyName(48, "menu_analyzer_as.bmp");
			this.imgMain.Images.SetKeyName(49, "menu_analyzerclone.bmp");
			this.imgMain.Images.SetKeyName(50, "menu_analyzerwindow.bmp");
			this.imgMain.Images.SetKeyName(51, "menu_auto_commentline.bmp");
			this.imgMain.Images.SetKeyName(52, "menu_auto_commentstmt.bmp");
			this.imgMain.Images.SetKeyName(53, "menu_auto_deletestmt.bmp");
			this.imgMain.Images.SetKeyName(54, "menu_auto_expandstmt.bmp");
			this.imgMain.Images.SetKeyName(55, "menu_auto_insertstmt.bmp");
			this.imgMain.Images.SetKeyName(56, "menu_auto_introcolumns.bmp");
			this.imgMain.Images.SetKeyName(57, "menu_auto_introqcolumns.bmp");
			this.imgMain.Images.SetKeyName(58, "menu_auto_introvalues.bmp");
			this.imgMain.Images.SetKeyName(59, "menu_auto_morphlower.bmp");
			this.imgMain.Images.SetKeyName(60, "menu_auto_morphmulti.bmp");
			this.imgMain.Images.SetKeyName(61, "menu_auto_morphsingle.bmp");
			this.imgMain.Images.SetKeyName(62, "menu_auto_morphupper.bmp");
			this.imgMain.Images.SetKeyName(63, "menu_auto_selectstarstmt.bmp");
			this.imgMain.Images.SetKeyName(64, "menu_auto_selectstmt.bmp");
			this.imgMain.Images.SetKeyName(65, "menu_auto_uncommentstmt.bmp");
			this.imgMain.Images.SetKeyName(66, "menu_auto_updatestmt.bmp");
			this.imgMain.Images.SetKeyName(67, "menu_autoallschema.bmp");
			this.imgMain.Images.SetKeyName(68, "menu_autocommit.bmp");
			this.imgMain.Images.SetKeyName(69, "menu_autocomplete.bmp");
			this.imgMain.Images.SetKeyName(70, "menu_clearcell.bmp");
			this.imgMain.Images.SetKeyName(71, "menu_cleardelete.bmp");
			this.imgMain.Images.SetKeyName(72, "menu_clickopen.bmp");
			this.imgMain.Images.SetKeyName(73, "menu_clickopen1.bmp");
			this.imgMain.Images.SetKeyName(74, "menu_cloneserver.bmp");
			this.imgMain.Images.SetKeyName(75, "menu_commit.bmp");
			this.imgMain.Images.SetKeyName(76, "menu_connect.bmp");
			this.imgMain.Images.SetKeyName(77, "menu_copy.bmp");
			this.imgMain.Images.SetKeyName(78, "menu_copy_header.bmp");
			this.imgMain.Images.SetKeyName(79, "menu_copy_headrow.bmp");
			this.imgMain.Images.SetKeyName(80, "menu_copy_rowcount.bmp");
			this.imgMain.Images.SetKeyName(81, "menu_createdir.bmp");
			this.imgMain.Images.SetKeyName(82, "menu_cut.bmp");
			this.imgMain.Images.SetKeyName(83, "menu_delete.bmp");
			this.imgMain.Images.SetKeyName(84, "menu_deleterow.bmp");
			this.imgMain.Images.SetKeyName(85, "menu_describe.bmp");
			this.imgMain.Images.SetKeyName(86, "menu_disconnect.bmp");
			this.imgMain.Images.SetKeyName(87, "menu_edit.bmp");
			this.imgMain.Images.SetKeyName(88, "menu_edit_tabledata.bmp");
			this.imgMain.Images.SetKeyName(89, "menu_editinwindow.bmp");
			this.imgMain.Images.SetKeyName(90, "menu_erdiagramgenerator.bmp");
			this.imgMain.Images.SetKeyName(91, "menu_execute.bmp");
			this.imgMain.Images.SetKeyName(92, "menu_executecurrent.bmp");
			this.imgMain.Images.SetKeyName(93, "menu_executeedit.bmp");
			this.imgMain.Images.SetKeyName(94, "menu_executeexplain.bmp");
			this.imgMain.Images.SetKeyName(95, "menu_executeproc.bmp");
			this.imgMain.Images.SetKeyName(96, "menu_explaindiagram.bmp");
			this.imgMain.Images.SetKeyName(97, "menu_export.bmp");
			this.imgMain.Images.SetKeyName(98, "menu_find.bmp");
			this.imgMain.Images.SetKeyName(99, "menu_help.bmp");
			this.imgMain.Images.SetKeyName(100, "menu_history.bmp");
			this.imgMain.Images.SetKeyName(101, "menu_import.bmp");
			this.imgMain.Images.SetKeyName(102, "menu_insertdatetime.bmp");
			this.imgMain.Images.SetKeyName(103, "menu_insertrow.bmp");
			this.imgMain.Images.SetKeyName(104, "menu_license.bmp");
			this.imgMain.Images.SetKeyName(105, "menu_memory.bmp");
			this.imgMain.Images.SetKeyName(106, "menu_multitabsplitpane.bmp");
			this.imgMain.Images.SetKeyName(107, "menu_new.bmp");
			this.imgMain.Images.SetKeyName(108, "menu_objectfinder.bmp");
			this.imgMain.Images.SetKeyName(109, "menu_open.bmp");
			this.imgMain.Images.SetKeyName(110, "menu_openin.bmp");
			this.imgMain.Images.SetKeyName(111, "menu_parse.bmp");
			this.imgMain.Images.SetKeyName(112, "menu_paste.bmp");
			this.imgMain.Images.SetKeyName(113, "menu_print.bmp");
			this.imgMain.Images.SetKeyName(114, "menu_proceditor.bmp");
			this.imgMain.Images.SetKeyName(115, "menu_properties.bmp");
			this.imgMain.Images.SetKeyName(116, "menu_querybuilder.bmp");
			this.imgMain.Images.SetKeyName(117, "menu_reconnect.bmp");
			this.imgMain.Images.SetKeyName(118, "menu_redo.bmp");
			this.imgMain.Images.SetKeyName(119, "menu_refresh.bmp");
			this.imgMain.Images.SetKeyName(120, "menu_refreshautoschema.bmp");
			this.imgMain.Images.SetKeyName(121, "menu_regserver.bmp");
			this.imgMain.Images.SetKeyName(122, "menu_removedir.bmp");
			this.imgMain.Images.SetKeyName(123, "menu_replace.bmp");
			this.imgMain.Images.SetKeyName(124, "menu_rollback.bmp");
			this.imgMain.Images.SetKeyName(125, "menu_save.bmp");
			this.imgMain.Images.SetKeyName(126, "menu_saveas.bmp");
			this.imgMain.Images.SetKeyName(127, "menu_saveresults.bmp");
			this.imgMain.Images.SetKeyName(128, "menu_schema_arraytype_drop.bmp");
			this.imgMain.Images.SetKeyName(129, "menu_schema_arraytype_edit.bmp");
			this.imgMain.Images.SetKeyName(130, "menu_schema_arraytype_new.bmp");
			this.imgMain.Images.SetKeyName(131, "menu_schema_backup_backup.bmp");
			this.imgMain.Images.SetKeyName(132, "menu_schema_cluster_drop.bmp");
			this.imgMain.Images.SetKeyName(133, "menu_schema_cluster_edit.bmp");
			this.imgMain.Images.SetKeyName(134, "menu_schema_cluster_new.bmp");
			this.imgMain.Images.SetKeyName(135, "menu_schema_database_drop.bmp");
			this.imgMain.Images.SetKeyName(136, "menu_schema_database_edit.bmp");
			this.imgMain.Images.SetKeyName(137, "menu_schema_database_new.bmp");
			this.imgMain.Images.SetKeyName(138, "menu_schema_default_drop.bmp");
			this.imgMain.Images.SetKeyName(139, "menu_schema_default_edit.bmp");
			this.imgMain.Images.SetKeyName(140, "menu_schema_default_new.bmp");
			this.imgMain.Images.SetKeyName(141, "menu_schema_delete.bmp");
			this.imgMain.Images.SetKeyName(142, "menu_schema_edit.bmp");
			this.imgMain.Images.SetKeyName(143, "menu_schema_function_drop.bmp");
			this.imgMain.Images.SetKeyName(144, "menu_schema_function_edit.bmp");
			this.imgMain.Images.SetKeyName(145, "menu_schema_function_new.bmp");
			this.imgMain.Images.SetKeyName(146, "menu_schema_index_drop.bmp");
			this.imgMain.Images.SetKeyName(147, "menu_schema_index_new.bmp");
			this.imgMain.Images.SetKeyName(148, "menu_schema_new.bmp");
			this.imgMain.Images.SetKeyName(149, "menu_schema_objecttype_drop.bmp");
			this.imgMain.Images.SetKeyName(150, "menu_schema_objecttype_edit.bmp");
			this.imgMain.Images.SetKeyName(151, "menu_schema_objecttype_new.bmp");
			this.imgMain.Images.SetKeyName(152, "menu_schema_package_drop.bmp");
			this.imgMain.Images.SetKeyName(153, "menu_schema_package_edit.bmp");
			this.imgMain.Images.SetKeyName(154, "menu_schema_package_new.bmp");
			this.imgMain.Images.SetKeyName(155, "menu_schema_packagebody_drop.bmp");
			this.imgMain.Images.SetKeyName(156, "menu_schema_packagebody_edit.bmp");
			this.imgMain.Images.SetKeyName(157, "menu_schema_packagebody_new.bmp");
			this.imgMain.Images.SetKeyName(158, "menu_schema_procedure_drop.bmp");
			this.imgMain.Images.SetKeyName(159, "menu_schema_procedure_edit.bmp");
			this.imgMain.Images.SetKeyName(160, "menu_schema_procedure_new.bmp");
			this.imgMain.Images.SetKeyName(161, "menu_schema_properties.bmp");
			this.imgMain.Images.SetKeyName(162, "menu_schema_role_drop.bmp");
			this.imgMain.Images.SetKeyName(163, "menu_schema_role_edit.bmp");
			this.imgMain.Images.SetKeyName(164, "menu_schema_role_new.bmp");
			this.imgMain.Images.SetKeyName(165, "menu_schema_rule_drop.bmp");
			this.imgMain.Images.SetKeyName(166, "menu_schema_rule_edit.bmp");
			this.imgMain.Images.SetKeyName(167, "menu_schema_rule_new.bmp");
			this.imgMain.Images.SetKeyName(168, "menu_schema_schema_drop.bmp");
			this.imgMain.Images.SetKeyName(169, "menu_schema_schema_edit.bmp");
			this.imgMain.Images.SetKeyName(170, "menu_schema_schema_new.bmp");
			this.imgMain.Images.SetKeyName(171, "menu_schema_sequence_drop.bmp");
			this.imgMain.Images.SetKeyName(172, "menu_schema_sequence_edit.bmp");
			this.imgMain.Images.SetKeyName(173, "menu_schema_sequence_new.bmp");
			this.imgMain.Images.SetKeyName(174, "menu_schema_synonym_drop.bmp");
			this.imgMain.Images.SetKeyName(175, "menu_schema_synonym_edit.bmp");
			this.imgMain.Images.SetKeyName(176, "menu_schema_synonym_new.bmp");
			this.imgMain.Images.SetKeyName(177, "menu_schema_table_drop.bmp");
			this.imgMain.Images.SetKeyName(178, "menu_schema_table_edit.bmp");
			this.imgMain.Images.SetKeyName(179, "menu_schema_table_new.bmp");
			this.imgMain.Images.SetKeyName(180, "menu_schema_tabletype_drop.bmp");
			this.imgMain.Images.SetKeyName(181, "menu_schema_tabletype_edit.bmp");
			this.imgMain.Images.SetKeyName(182, "menu_schema_tabletype_new.bmp");
			this.imgMain.Images.SetKeyName(183, "menu_schema_trigger_drop.bmp");
			this.imgMain.Images.SetKeyName(184, "menu_schema_trigger_edit.bmp");
			this.imgMain.Images.SetKeyName(185, "menu_schema_trigger_new.bmp");
			this.imgMain.Images.SetKeyName(186, "menu_schema_uddt_drop.bmp");
			this.imgMain.Images.SetKeyName(187, "menu_schema_uddt_edit.bmp");
			this.imgMain.Images.SetKeyName(188, "menu_schema_uddt_new.bmp");
			this.imgMain.Images.SetKeyName(189, "menu_schema_user_drop.bmp");
			this.imgMain.Images.SetKeyName(190, "menu_schema_user_edit.bmp");
			this.imgMain.Images.SetKeyName(191, "menu_schema_user_new.bmp");
			this.imgMain.Images.SetKeyName(192, "menu_schema_view_drop.bmp");
			this.imgMain.Images.SetKeyName(193, "menu_schema_view_edit.bmp");
			this.imgMain.Images.SetKeyName(194, "menu_schema_view_new.bmp");
			this.imgMain.Images.SetKeyName(195, "menu_script_alter.bmp");
			this.imgMain.Images.SetKeyName(196, "menu_script_backup.bmp");
			this.imgMain.Images.SetKeyName(197, "menu_script_create.bmp");
			this.imgMain.Images.SetKeyName(198, "menu_script_disable.bmp");
			this.imgMain.Images.SetKeyName(199, "menu_script_drop.bmp");
			this.imgMain.Images.SetKeyName(200, "menu_script_execute.bmp");
			this.imgMain.Images.SetKeyName(201, "menu_script_execute_bind.bmp");
			this.imgMain.Images.SetKeyName(202, "menu_script_start.bmp");
			this.imgMain.Images.SetKeyName(203, "menu_script_stop.bmp");
			this.imgMain.Images.SetKeyName(204, "menu_scriptgenerator.bmp");
			this.imgMain.Images.SetKeyName(205, "menu_scriptoptions.bmp");
			this.imgMain.Images.SetKeyName(206, "menu_scriptresults.bmp");
			this.imgMain.Images.SetKeyName(207, "menu_selectall.bmp");
			this.imgMain.Images.SetKeyName(208, "menu_setnull.bmp");
			this.imgMain.Images.SetKeyName(209, "menu_showapptoolbar.bmp");
			this.imgMain.Images.SetKeyName(210, "menu_showclientstats.bmp");
			this.imgMain.Images.SetKeyName(211, "menu_showdbmsoutput.bmp");
			this.imgMain.Images.SetKeyName(212, "menu_showexecplan.bmp");
			this.imgMain.Images.SetKeyName(213, "menu_showgrid.bmp");
			this.imgMain.Images.SetKeyName(214, "menu_showqueryresults.bmp");
			this.imgMain.Images.SetKeyName(215, "menu_showquerytoolbar.bmp");
			this.imgMain.Images.SetKeyName(216, "menu_showserverbrowser.bmp");
			this.imgMain.Images.SetKeyName(217, "menu_showservertrace.bmp");
			this.imgMain.Images.SetKeyName(218, "menu_showtext.bmp");
			this.imgMain.Images.SetKeyName(219, "menu_showtexthistory.bmp");
			this.imgMain.Images.SetKeyName(220, "menu_sqlplus.bmp");
			this.imgMain.Images.SetKeyName(221, "menu_sqlprediction.bmp");
			this.imgMain.Images.SetKeyName(222, "menu_sqlschema.bmp");
			this.imgMain.Images.SetKeyName(223, "menu_stop.bmp");
			this.imgMain.Images.SetKeyName(224, "menu_tolower.bmp");
			this.imgMain.Images.SetKeyName(225, "menu_toupper.bmp");
			this.imgMain.Images.SetKeyName(226, "menu_undo.bmp");
			this.imgMain.Images.SetKeyName(227, "menu_unregserver.bmp");
			this.imgMain.Images.SetKeyName(228, "menu_xmlschema.bmp");
			this.imgMain.Images.SetKeyName(229, "objecttype.bmp");
			this.imgMain.Images.SetKeyName(230, "packagebody.bmp");
			this.imgMain.Images.SetKeyName(231, "procs.bmp");
			this.imgMain.Images.SetKeyName(232, "restoreIconLarge.jpg");
			this.imgMain.Images.SetKeyName(233, "SQLDiag.ico");
			this.imgMain.Images.SetKeyName(234, "tick_16.bmp");
			this.imgMain.Images.SetKeyName(235, "wetFile.ico");
			this.imgMain.Images.SetKeyName(236, "WinSQLSplashNew.gif");
			this.imgMain.Images.SetKeyName(237, "WinSQLSplashNew.jpg");
			this.imgMain.Images.SetKeyName(238, "zoomin.bmp");
			this.imgMain.Images.SetKeyName(239, "zoomin.jpg");
			this.imgMain.Images.SetKeyName(240, "redBull.gif");
			this.imgMain.Images.SetKeyName(241, "greenBull.gif");
			this.imgMain.Images.SetKeyName(242, "okay16.gif");
			this.imgMain.Images.SetKeyName(243, "stop16.gif");
			this.imgMain.Images.SetKeyName(244, "next_rec.bmp");
			this.imgMain.Images.SetKeyName(245, "prev_rec.bmp");
			this.imgMain.Images.SetKeyName(246, "ArrowNext.png");
			this.imgMain.Images.SetKeyName(247, "ArrowPrev.png");
			this.imgMain.Images.SetKeyName(248, "Finish.png");
			this.imgMain.Images.SetKeyName(249, "zoomin.gif");
			this.imgMain.Images.SetKeyName(250, "zoomout.gif");
			this.imgMain.Images.SetKeyName(251, "key.gif");
			this.imgMain.Images.SetKeyName(252, "minus.gif");
			this.imgMain.Images.SetKeyName(253, "plus.gif");
			this.imgMain.Images.SetKeyName(254, "ArrowDown.png");
			this.imgMain.Images.SetKeyName(255, "ArrowUp.png");
			this.imgMain.Images.SetKeyName(256, "checked.jpg");
			this.imgMain.Images.SetKeyName(257, "unchecked.jpg");
			this.imgMain.Images.SetKeyName(258, "CheckMarks.png");
			this.imgMain.Images.SetKeyName(259, "DatabaseRun32.png");
			this.imgMain.Images.SetKeyName(260, "DatabaseSecure32.png");
			this.imgMain.Images.SetKeyName(261, "CharA-Blue.png");
			this.imgMain.Images.SetKeyName(262, "CharC-Green.png");
			this.imgMain.Images.SetKeyName(263, "CharD-Gray.png");
			this.imgMain.Images.SetKeyName(264, "erDiagram.png");
			this.imgMain.Images.SetKeyName(265, "preferences.png");
			this.imgMain.Images.SetKeyName(266, "Config.png");
			this.imgMain.Images.SetKeyName(267, "ai.png");
			// 
			// imgList32x32
			// 
			this.imgList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList32x32.ImageStream")));
			this.imgList32x32.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList32x32.Images.SetKeyName(0, "DatabaseRun32.png");
			this.imgList32x32.Images.SetKeyName(1, "DatabaseSecure32.png");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 229);
			this.Name = "SharedImages";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
