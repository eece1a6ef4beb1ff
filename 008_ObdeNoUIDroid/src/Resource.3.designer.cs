#pragma warning disable 1591

namespace ObdeNo.UI.Droid {
	
	
	public partial class Resource {
		
		public class Menu {
			
			public const int arscanner_view_menu = 2131623936;
			
			public const int nav_drawer_menu = 2131623937;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			public const int ic_launcher = 2131689472;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}

		public class Layout
        {

			public const int abc_action_bar_title_item = 2131558400;

			public const int abc_action_bar_up_container = 2131558401;

			public const int abc_action_menu_item_layout = 2131558402;

			public const int abc_action_menu_layout = 2131558403;

			public const int abc_action_mode_bar = 2131558404;

			public const int abc_action_mode_close_item_material = 2131558405;

			public const int abc_activity_chooser_view = 2131558406;

			public const int abc_activity_chooser_view_list_item = 2131558407;

			public const int abc_alert_dialog_button_bar_material = 2131558408;

			public const int abc_alert_dialog_material = 2131558409;

			public const int abc_alert_dialog_title_material = 2131558410;

			public const int abc_cascading_menu_item_layout = 2131558411;

			public const int abc_dialog_title_material = 2131558412;

			public const int abc_expanded_menu_layout = 2131558413;

			public const int abc_list_menu_item_checkbox = 2131558414;

			public const int abc_list_menu_item_icon = 2131558415;

			public const int abc_list_menu_item_layout = 2131558416;

			public const int abc_list_menu_item_radio = 2131558417;

			public const int abc_popup_menu_header_item_layout = 2131558418;

			public const int abc_popup_menu_item_layout = 2131558419;

			public const int abc_screen_content_include = 2131558420;

			public const int abc_screen_simple = 2131558421;

			public const int abc_screen_simple_overlay_action_mode = 2131558422;

			public const int abc_screen_toolbar = 2131558423;

			public const int abc_search_dropdown_item_icons_2line = 2131558424;

			public const int abc_search_view = 2131558425;

			public const int abc_select_dialog_material = 2131558426;

			public const int abc_tooltip = 2131558427;

			public const int AbstractWebView = 2131558428;

			public const int ActivityLinkItem = 2131558429;

			public const int CarouselItemView = 2131558430;

			public const int CarouselView = 2131558431;

			public const int DamageReportDetailsView = 2131558432;

			public const int DamageReportsView = 2131558433;

			public const int DamageReportsViewListItem = 2131558434;

			public const int DashboardListItem = 2131558435;

			public const int DashboardListItemCell = 2131558436;

			public const int DashboardView = 2131558437;

			public const int DashboardViewPlaceholderViewItem = 2131558438;

			public const int DataProtectionView = 2131558439;

			public const int design_bottom_navigation_item = 2131558440;

			public const int design_bottom_sheet_dialog = 2131558441;

			public const int design_layout_snackbar = 2131558442;

			public const int design_layout_snackbar_include = 2131558443;

			public const int design_layout_tab_icon = 2131558444;

			public const int design_layout_tab_text = 2131558445;

			public const int design_menu_item_action_area = 2131558446;

			public const int design_navigation_item = 2131558447;

			public const int design_navigation_item_header = 2131558448;

			public const int design_navigation_item_separator = 2131558449;

			public const int design_navigation_item_subheader = 2131558450;

			public const int design_navigation_menu = 2131558451;

			public const int design_navigation_menu_item = 2131558452;

			public const int design_text_input_password_icon = 2131558453;

			public const int drawer_header = 2131558454;

			public const int DrawView = 2131558455;

			public const int InfoView = 2131558456;

			public const int InputProviderListItem = 2131558457;

			public const int LoginView = 2131558458;

			public const int LoginViewItem = 2131558459;

			public const int MachineGroupListItem = 2131558460;

			public const int MachineListView = 2131558461;

			public const int MachineSelectionListItem = 2131558462;

			public const int MachineSelectionListitemCell = 2131558463;

			public const int mtrl_layout_snackbar = 2131558464;

			public const int mtrl_layout_snackbar_include = 2131558465;

			public const int NewsListItem = 2131558466;

			public const int NewsView = 2131558467;

			public const int NMFingerprintAuthenticationDialogFragment = 2131558468;

			public const int notification_action = 2131558469;

			public const int notification_action_tombstone = 2131558470;

			public const int notification_media_action = 2131558471;

			public const int notification_media_cancel_action = 2131558472;

			public const int notification_template_big_media = 2131558473;

			public const int notification_template_big_media_custom = 2131558474;

			public const int notification_template_big_media_narrow = 2131558475;

			public const int notification_template_big_media_narrow_custom = 2131558476;

			public const int notification_template_custom_big = 2131558477;

			public const int notification_template_icon_group = 2131558478;

			public const int notification_template_lines_media = 2131558479;

			public const int notification_template_media = 2131558480;

			public const int notification_template_media_custom = 2131558481;

			public const int notification_template_part_chronometer = 2131558482;

			public const int notification_template_part_time = 2131558483;

			public const int ProcessCompleteView = 2131558484;

			public const int ProductGroupCell = 2131558485;

			public const int ProductGroupSelectionView = 2131558486;

			public const int ProfileView = 2131558487;

			public const int progressbar = 2131558488;

			public const int RootView = 2131558489;

			public const int RootViewNavigationDrawerItem = 2131558490;

			public const int ScannerOverlayView = 2131558491;

			public const int ScanQrCodeView = 2131558492;

			public const int ScenarioView = 2131558493;

			public const int select_dialog_item_material = 2131558494;

			public const int select_dialog_multichoice_material = 2131558495;

			public const int select_dialog_singlechoice_material = 2131558496;

			public const int SplashScreenView = 2131558497;

			public const int support_simple_spinner_dropdown_item = 2131558498;

			public const int SymbolScannerArView = 2131558499;

			public const int TermsOfUseView = 2131558500;

			public const int UserScenariosArView = 2131558501;

			public const int WebLinksView = 2131558502;

			public const int WebLinksViewListItem = 2131558503;

			public const int zxingscanneractivitylayout = 2131558504;

			public const int zxingscannerfragmentlayout = 2131558505;
			
			public const int view_user_scenarios_ar = 2131558506;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {

			public const int abc_action_bar_home_description = 2131755101;

			public const int abc_action_bar_up_description = 2131755102;

			public const int abc_action_menu_overflow_description = 2131755103;

			public const int abc_action_mode_done = 2131755104;

			public const int abc_activity_chooser_view_see_all = 2131755105;

			public const int abc_activitychooserview_choose_application = 2131755106;

			public const int abc_capital_off = 2131755107;

			public const int abc_capital_on = 2131755108;

			public const int abc_font_family_body_1_material = 2131755109;

			public const int abc_font_family_body_2_material = 2131755110;

			public const int abc_font_family_button_material = 2131755111;

			public const int abc_font_family_caption_material = 2131755112;

			public const int abc_font_family_display_1_material = 2131755113;

			public const int abc_font_family_display_2_material = 2131755114;

			public const int abc_font_family_display_3_material = 2131755115;

			public const int abc_font_family_display_4_material = 2131755116;

			public const int abc_font_family_headline_material = 2131755117;

			public const int abc_font_family_menu_material = 2131755118;

			public const int abc_font_family_subhead_material = 2131755119;

			public const int abc_font_family_title_material = 2131755120;

			public const int abc_menu_alt_shortcut_label = 2131755121;

			public const int abc_menu_ctrl_shortcut_label = 2131755122;

			public const int abc_menu_delete_shortcut_label = 2131755123;

			public const int abc_menu_enter_shortcut_label = 2131755124;

			public const int abc_menu_function_shortcut_label = 2131755125;

			public const int abc_menu_meta_shortcut_label = 2131755126;

			public const int abc_menu_shift_shortcut_label = 2131755127;

			public const int abc_menu_space_shortcut_label = 2131755128;

			public const int abc_menu_sym_shortcut_label = 2131755129;

			public const int abc_prepend_shortcut_label = 2131755130;

			public const int abc_search_hint = 2131755131;

			public const int abc_searchview_description_clear = 2131755132;

			public const int abc_searchview_description_query = 2131755133;

			public const int abc_searchview_description_search = 2131755134;

			public const int abc_searchview_description_submit = 2131755135;

			public const int abc_searchview_description_voice = 2131755136;

			public const int abc_shareactionprovider_share_with = 2131755137;

			public const int abc_shareactionprovider_share_with_application = 2131755138;

			public const int abc_toolbar_collapse_description = 2131755139;

			public const int app_name = 2131755140;

			public const int appbar_scrolling_view_behavior = 2131755141;

			public const int bottom_sheet_behavior = 2131755142;

			public const int character_counter_content_description = 2131755143;

			public const int character_counter_pattern = 2131755144;

			public const int closeDrawer = 2131755145;

			public const int datenschutz_title = 2131755146;

			public const int earthmoving_title = 2131755147;

			public const int fab_transformation_scrim_behavior = 2131755148;

			public const int fab_transformation_sheet_behavior = 2131755149;

			public const int hide_bottom_view_on_scroll_behavior = 2131755150;

			public const int icon_favorite = 2131755151;

			public const int icon_non_favorite = 2131755152;

			public const int info_anschrift_detail_text = 2131755153;

			public const int info_anschrift_title_text = 2131755154;

			public const int info_business_address = 2131755155;

			public const int info_business_title = 2131755156;

			public const int info_email_address = 2131755157;

			public const int info_email_address_title = 2131755158;

			public const int info_fax_title = 2131755159;

			public const int info_ident_number = 2131755160;

			public const int info_ident_title = 2131755161;

			public const int info_imprint_subtitle_text = 2131755162;

			public const int info_imprint_title_text = 2131755163;

			public const int info_register_number = 2131755164;

			public const int info_register_title = 2131755165;

			public const int info_tel_number = 2131755166;

			public const int info_tel_title = 2131755167;

			public const int info_title = 2131755168;

			public const int info_webpage_title = 2131755169;

			public const int library_name = 2131755170;

			public const int machine_list_view_title = 2131755171;

			public const int mtrl_chip_close_icon_content_description = 2131755172;

			public const int news_title = 2131755173;

			public const int nutzungsbedingung_title = 2131755174;

			public const int openDrawer = 2131755175;

			public const int password_toggle_content_description = 2131755176;

			public const int path_password_eye = 2131755177;

			public const int path_password_eye_mask_strike_through = 2131755178;

			public const int path_password_eye_mask_visible = 2131755179;

			public const int path_password_strike_through = 2131755180;

			public const int profile_title = 2131755181;

			public const int search_menu_title = 2131755182;

			public const int status_bar_notification_info_overflow = 2131755183;

			public const int support_description = 2131755184;

			public const int support_email_address = 2131755185;

			public const int support_link_title = 2131755186;

			public const int support_title = 2131755187;

			public const int ArJoystickIncorrectCodeMessageTitle = 2131755008;

			public const int ArJoystickPedalsMissingPermissionsMessage = 2131755009;

			public const int ArJoystickPedalsMissingPermissionsTitle = 2131755010;

			public const int ArJoystickUserDone = 2131755011;

			public const int ArScannerShowMoreButtonTitle = 2131755012;

			public const int ArScannerViewFlashNotAvailableAlertMessage = 2131755013;

			public const int ArScannerViewFlashNotAvailableAlertTitle = 2131755014;

			public const int CommonCamera = 2131755015;

			public const int CommonCancel = 2131755016;

			public const int CommonClose = 2131755017;

			public const int CommonDate = 2131755018;

			public const int CommonDebug = 2131755019;

			public const int CommonDescription = 2131755020;

			public const int CommonError = 2131755021;

			public const int CommonFinish = 2131755022;

			public const int CommonImage = 2131755023;

			public const int CommonNext = 2131755024;

			public const int CommonNo = 2131755025;

			public const int CommonObjectDetected = 2131755026;

			public const int CommonOk = 2131755027;

			public const int CommonOperationHours = 2131755028;

			public const int CommonSave = 2131755029;

			public const int CommonSend = 2131755030;

			public const int CommonTryAgain = 2131755031;

			public const int CommonUnexpectedError = 2131755032;

			public const int CommonVideo = 2131755033;

			public const int CommonYes = 2131755034;

			public const int DamageReportViewCloseWithoutSaving = 2131755035;

			public const int DamageReportViewConfirmInvalidDocumentMessage = 2131755036;

			public const int DamageReportViewConfirmInvalidDocumentTitle = 2131755037;

			public const int DamageReportViewConfirmSendMessage = 2131755038;

			public const int DamageReportViewConfirmSendTitle = 2131755039;

			public const int DamageReportViewConfirmUnsavedChangedMessage = 2131755040;

			public const int DamageReportViewConfirmUnsavedChangedTitle = 2131755041;

			public const int DamageReportViewHeader = 2131755042;

			public const int DamageReportViewHeaderDescription = 2131755043;

			public const int DamageReportViewHeaderUploadFile = 2131755044;

			public const int DamageReportViewSendingData = 2131755045;

			public const int DamageReportsTitle = 2131755046;

			public const int DamageReportsViewConfirmRemoveMessage = 2131755047;

			public const int DamageReportsViewConfirmRemoveTitle = 2131755048;

			public const int DamageReportsViewNoContentTitle = 2131755049;

			public const int DamageReportsViewNoDamageReportsForMachineDescription = 2131755050;

			public const int DashboardLoginViewItemLogin = 2131755051;

			public const int DashboardLoginViewItemTitle = 2131755052;

			public const int DashboardMachineUnselectedMessage = 2131755053;

			public const int DashboardNoInternetConnection = 2131755054;

			public const int DashboardSymbolsCardTitle = 2131755055;

			public const int DashboardViewNavigationBarTitleSuffixIOS = 2131755056;

			public const int DashboardViewTitle = 2131755057;

			public const int DefaultExceptionMessage = 2131755058;

			public const int DefaultExceptionTitle = 2131755059;

			public const int DrawViewCloseWithoutSaving = 2131755060;

			public const int DrawViewConfirmUnsavedChangedMessage = 2131755061;

			public const int DrawViewConfirmUnsavedChangedTitle = 2131755062;

			public const int DrawViewDescription = 2131755063;

			public const int DrawViewTitle = 2131755064;

			public const int FabScrollTranslationAutohideBehavior = 2131755065;

			public const int FingerprintDetectionError = 2131755066;

			public const int FingerprintDetectionSuccess = 2131755067;

			public const int FingerprintDialogCancelButton = 2131755068;

			public const int FingerprintDialogDescription = 2131755069;

			public const int FingerprintDialogHint = 2131755070;

			public const int InfoViewTitle = 2131755071;

			public const int LoginViewTitle = 2131755072;

			public const int MachineSelectionSelectButtonTitle = 2131755073;

			public const int MachineSelectionViewLoggedInNoMachineDescription = 2131755074;

			public const int MachineSelectionViewNoContentTitle = 2131755075;

			public const int MachineSelectionViewNoLoginDescription = 2131755076;

			public const int MachineSelectionViewTitle = 2131755077;

			public const int MaxStringLengthReached = 2131755078;

			public const int MissingCameraPermissionExceptionAlertMessage = 2131755079;

			public const int MissingPermissionExceptionAlertTitle = 2131755080;

			public const int ProductGroupSelectionNoContent = 2131755081;

			public const int ProductGroupSelectionViewTitle = 2131755082;

			public const int ProfileViewLoggedIndescriptionPrefix = 2131755083;

			public const int ProfileViewLoginButtonTitle = 2131755084;

			public const int ProfileViewLogoutButtonTitle = 2131755085;

			public const int ProfileViewTitle = 2131755086;

			public const int Required = 2131755087;

			public const int SymbolInfoProcessExceptionAlertMessage = 2131755088;

			public const int SymbolInfoProcessExceptionAlertTitle = 2131755089;

			public const int SymbolScannerArSymbolNameUnavailable = 2131755090;

			public const int SymbolScannerArViewDebugModeOff = 2131755091;

			public const int SymbolScannerArViewDebugModeOn = 2131755092;

			public const int SymbolScannerArViewHint = 2131755093;

			public const int SymbolScannerArViewOpenCvNotSupportedOnThisArchitectureAlertMessage = 2131755094;

			public const int SymbolScannerArViewOpenCvNotSupportedOnThisArchitectureAlertTitle = 2131755095;

			public const int UserScenariosArViewModelDownloadingTrackingFileExceptionMessage = 2131755096;

			public const int UserScenariosArViewModelLoadingTrackingFileFailedAlertConfirmOption = 2131755097;

			public const int UserScenariosArViewModelLoadingTrackingFileFailedAlertDeclineOption = 2131755098;

			public const int UserScenariosArViewModelLoadingTrackingFileFailedAlertMessage = 2131755099;

			public const int UserScenariosArViewModelLoadingTrackingFileFailedAlertTitle = 2131755100;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
