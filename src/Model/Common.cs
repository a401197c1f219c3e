/*
 * Holds the application-wide settings: layout sizes, fonts, row colors, state images, registry
 * paths and retry and account counts, all shared by the views and model classes. Every member is a
 * public static field, neither const nor readonly, so any code can reassign it and every later
 * reader sees the change. The images and the font are created once, when the type initializes, and
 * each user shares those same instances.
 */
using System;
using System.Drawing;

namespace gui.Model
{
    class Common
    {        
        /// <summary>
        /// Number of parse attempts DownloadCommand makes before it reports a failure.
        /// </summary>
        public static int TRY_PARSE = 3;

        public static int TITLE_LEN = 65;

        public static int ROW_HEIGHT = 27;

        public static int PROGRESS_BAR_WIDTH = 100;
        public static int PROGRESS_BAR_HEIGHT = 16;
        public static int PICTURE_BAR_PADDING = 1;

        //Column width
        public static int TITLE_COLUMN_WIDTH = 360;
        public static int TITLE_LENGTH = 350;
        public static int DURATION_COLUMN_WIDTH = 300;
        public static int SIZE_COLUMN_WIDTH = 300;

        /// <summary>
        /// A single Font object created at type initialization and shared by every row that draws
        /// with it.
        /// </summary>
        public static Font ROW_FONT = new Font("PF Handbook Pro", 10.75f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(204)));

        /// <summary>
        /// ActionPictureBox picks from the enter, leave and click sets by its GuiState: suspend for
        /// downloading, resume for paused, show for finished, restart for error.
        /// </summary>
        public static Image SUSPEND_ENTER = Resource.suspend_enter_1;
        public static Image RESUME_ENTER = Resource.resume_enter_1;
        public static Image SHOW_ENTER = Resource.show_enter_1;
        public static Image RESTART_ENTER = Resource.restart_enter_1;

        public static Image SUSPEND_LEAVE = Resource.suspend_leave_1;
        public static Image RESUME_LEAVE = Resource.resume_leave_1;
        public static Image SHOW_LEAVE = Resource.show_leave_1;
        public static Image RESTART_LEAVE = Resource.restart_leave_1;

        public static Image SUSPEND_CLICK = Resource.suspend_click_1;
        public static Image RESUME_CLICK = Resource.resume_click_1;
        public static Image SHOW_CLICK = Resource.show_click_1;
        public static Image RESTART_CLICK = Resource.restart_click_1;

        public static Image FLAG_ORANGE = Resource.paused;
        public static Image FLAG_GRAY = Resource.wait;
        public static Image FLAG_GREEN = Resource.download;
        public static Image FLAG_RED = Resource.error;
        public static Image FLAG_FINISHED = Resource.finished;

        //Hot tracking of row
        public static Color HOT_TRACKING_COLOR = Color.FromArgb(246, 246, 246);
        public static Color SELECTED_ITEM_COLOR = Color.FromArgb(227, 236, 248);

        /// <summary>
        /// Quality combo
        /// </summary>
        public static int QUALITY_COMBO_BOX_X = 41;
        public static int QUALITY_COMBO_BOX_Y = 150;
        public static int QUALITY_COMBO_BOX_WIDTH = 413;
        public static int QUALITY_COMBO_BOX_HEIGHT = 25;
        public static int QUALITY_COMBO_BOX_ITEM_HEIGHT = 25;

        /// <summary>
        /// Gradient
        /// </summary>
        public static Color DOWNLOADING_BOTTOM_COLOR = Color.FromArgb(80, 143, 0);
        /// <summary>
        /// Colors come in bottom and top pairs for each of the downloading, pause and error states.
        /// </summary>
        public static Color DOWNLOADING_TOP_COLOR = Color.FromArgb(150, 188, 0);

        public static Color PAUSE_BOTTOM_COLOR = Color.FromArgb(228, 169, 1);
        public static Color PAUSE_TOP_COLOR = Color.FromArgb(255, 196, 28);

        public static Color ERROR_BOTTOM_COLOR = Color.FromArgb(146, 30, 3);
        public static Color ERROR_TOP_COLOR = Color.FromArgb(209, 93, 66);

        /// <summary>
        /// Accounts
        /// </summary>
        public static int ACCOUNT_CHECKBOX_GAP = 10;
        public static int ACCOUNT_CHECKBOX_X_OFFSET = 20;

        /// <summary>
        /// Application hardcoded settings
        /// </summary>        
        public static string APP_NAME = "YoutubeVideoDownloader";
        /// <summary>
        /// Static field initializers run in textual order, so APP_NAME must stay above these paths;
        /// placed below them, it would still be null here and the concatenation would drop it.
        /// </summary>
        public static string REGISTRY_PATH_ACCOUNTS = @"SOFTWARE\VeldaVex\" + APP_NAME + @"\Accounts";
        public static string REGISTRY_PATH_COMMON = @"SOFTWARE\VeldaVex\" + APP_NAME + @"\Common";
        public static string REGISTRY_PATH_NAME = "OutputPath";
        /// <summary>
        /// Upper bound of the 1-based slot loop in AccountManager, so the registry value names read
        /// are "1" to "3".
        /// </summary>
        public static int ACCOUNT_COUNT = 3;
        public static string SITE_URL = "http://www.veldavex.example";
    }
}
