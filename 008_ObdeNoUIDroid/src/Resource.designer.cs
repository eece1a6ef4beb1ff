#pragma warning disable 1591

namespace ObdeNo.UI.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "12.2.0.155")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Drawable {
			/// <summary>Drawable resource</summary>
			public const int abc_ab_share_pack_mtrl_alpha = 2131230726;
			
			/// <summary>Drawable resource</summary>
			public const int abc_action_bar_item_background_material = 2131230727;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_borderless_material = 2131230728;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_check_material = 2131230729;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_check_to_on_mtrl_000 = 2131230730;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_check_to_on_mtrl_015 = 2131230731;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_colored_material = 2131230732;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_default_mtrl_shape = 2131230733;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_radio_material = 2131230734;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230735;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230736;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230737;
			
			/// <summary>Drawable resource</summary>
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230738;
			
			/// <summary>Drawable resource</summary>
			public const int abc_cab_background_internal_bg = 2131230739;
			
			/// <summary>Drawable resource</summary>
			public const int abc_cab_background_top_material = 2131230740;
			
			/// <summary>Drawable resource</summary>
			public const int abc_cab_background_top_mtrl_alpha = 2131230741;
			
			/// <summary>Drawable resource</summary>
			public const int abc_control_background_material = 2131230742;
			
			/// <summary>Drawable resource</summary>
			public const int abc_dialog_material_background = 2131230743;
			
			/// <summary>Drawable resource</summary>
			public const int abc_edit_text_material = 2131230744;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_ab_back_material = 2131230745;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230746;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_clear_material = 2131230747;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230748;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_go_search_api_material = 2131230749;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230750;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230751;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_menu_overflow_material = 2131230752;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230753;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230754;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_menu_share_mtrl_alpha = 2131230755;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_search_api_material = 2131230756;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_star_black_16dp = 2131230757;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_star_black_36dp = 2131230758;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_star_black_48dp = 2131230759;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_star_half_black_16dp = 2131230760;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_star_half_black_36dp = 2131230761;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_star_half_black_48dp = 2131230762;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ic_voice_search_api_material = 2131230763;
			
			/// <summary>Drawable resource</summary>
			public const int abc_item_background_holo_dark = 2131230764;
			
			/// <summary>Drawable resource</summary>
			public const int abc_item_background_holo_light = 2131230765;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_divider_material = 2131230766;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_divider_mtrl_alpha = 2131230767;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_focused_holo = 2131230768;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_longpressed_holo = 2131230769;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_pressed_holo_dark = 2131230770;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_pressed_holo_light = 2131230771;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_selector_background_transition_holo_dark = 2131230772;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_selector_background_transition_holo_light = 2131230773;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_selector_disabled_holo_dark = 2131230774;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_selector_disabled_holo_light = 2131230775;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_selector_holo_dark = 2131230776;
			
			/// <summary>Drawable resource</summary>
			public const int abc_list_selector_holo_light = 2131230777;
			
			/// <summary>Drawable resource</summary>
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230778;
			
			/// <summary>Drawable resource</summary>
			public const int abc_popup_background_mtrl_mult = 2131230779;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ratingbar_indicator_material = 2131230780;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ratingbar_material = 2131230781;
			
			/// <summary>Drawable resource</summary>
			public const int abc_ratingbar_small_material = 2131230782;
			
			/// <summary>Drawable resource</summary>
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230783;
			
			/// <summary>Drawable resource</summary>
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230784;
			
			/// <summary>Drawable resource</summary>
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230785;
			
			/// <summary>Drawable resource</summary>
			public const int abc_scrubber_primary_mtrl_alpha = 2131230786;
			
			/// <summary>Drawable resource</summary>
			public const int abc_scrubber_track_mtrl_alpha = 2131230787;
			
			/// <summary>Drawable resource</summary>
			public const int abc_seekbar_thumb_material = 2131230788;
			
			/// <summary>Drawable resource</summary>
			public const int abc_seekbar_tick_mark_material = 2131230789;
			
			/// <summary>Drawable resource</summary>
			public const int abc_seekbar_track_material = 2131230790;
			
			/// <summary>Drawable resource</summary>
			public const int abc_spinner_mtrl_am_alpha = 2131230791;
			
			/// <summary>Drawable resource</summary>
			public const int abc_spinner_textfield_background_material = 2131230792;
			
			/// <summary>Drawable resource</summary>
			public const int abc_switch_thumb_material = 2131230793;
			
			/// <summary>Drawable resource</summary>
			public const int abc_switch_track_mtrl_alpha = 2131230794;
			
			/// <summary>Drawable resource</summary>
			public const int abc_tab_indicator_material = 2131230795;
			
			/// <summary>Drawable resource</summary>
			public const int abc_tab_indicator_mtrl_alpha = 2131230796;
			
			/// <summary>Drawable resource</summary>
			public const int abc_textfield_activated_mtrl_alpha = 2131230804;
			
			/// <summary>Drawable resource</summary>
			public const int abc_textfield_default_mtrl_alpha = 2131230805;
			
			/// <summary>Drawable resource</summary>
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230806;
			
			/// <summary>Drawable resource</summary>
			public const int abc_textfield_search_default_mtrl_alpha = 2131230807;
			
			/// <summary>Drawable resource</summary>
			public const int abc_textfield_search_material = 2131230808;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_cursor_material = 2131230797;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_select_handle_left_mtrl_dark = 2131230798;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_select_handle_left_mtrl_light = 2131230799;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_select_handle_middle_mtrl_dark = 2131230800;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_select_handle_middle_mtrl_light = 2131230801;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_select_handle_right_mtrl_dark = 2131230802;
			
			/// <summary>Drawable resource</summary>
			public const int abc_text_select_handle_right_mtrl_light = 2131230803;
			
			/// <summary>Drawable resource</summary>
			public const int abc_vector_test = 2131230809;
			
			/// <summary>Drawable resource</summary>
			public const int appic_ARSGuide_Android_background = 2131230811;
			
			/// <summary>Drawable resource</summary>
			public const int app_name = 2131230810;
			
			/// <summary>Drawable resource</summary>
			public const int avd_hide_password = 2131230812;
			
			/// <summary>Drawable resource</summary>
			public const int avd_show_password = 2131230813;
			
			/// <summary>Drawable resource</summary>
			public const int bg_startscreen = 2131230814;
			
			/// <summary>Drawable resource</summary>
			public const int button_background = 2131230815;
			
			/// <summary>Drawable resource</summary>
			public const int design_bottom_navigation_item_background = 2131230816;
			
			/// <summary>Drawable resource</summary>
			public const int design_fab_background = 2131230817;
			
			/// <summary>Drawable resource</summary>
			public const int design_ic_visibility = 2131230818;
			
			/// <summary>Drawable resource</summary>
			public const int design_ic_visibility_off = 2131230819;
			
			/// <summary>Drawable resource</summary>
			public const int design_password_eye = 2131230820;
			
			/// <summary>Drawable resource</summary>
			public const int design_snackbar_background = 2131230821;
			
			/// <summary>Drawable resource</summary>
			public const int ic_add_button = 2131230822;
			
			/// <summary>Drawable resource</summary>
			public const int ic_add_button_yellow = 2131230823;
			
			/// <summary>Drawable resource</summary>
			public const int ic_arrow = 2131230824;
			
			/// <summary>Drawable resource</summary>
			public const int ic_arrow_back_white_24dp = 2131230825;
			
			/// <summary>Drawable resource</summary>
			public const int ic_arrow_black = 2131230826;
			
			/// <summary>Drawable resource</summary>
			public const int ic_arrow_drop_down_white = 2131230827;
			
			/// <summary>Drawable resource</summary>
			public const int ic_arrow_yellow = 2131230828;
			
			/// <summary>Drawable resource</summary>
			public const int ic_blackpoint = 2131230829;
			
			/// <summary>Drawable resource</summary>
			public const int ic_check = 2131230830;
			
			/// <summary>Drawable resource</summary>
			public const int ic_check_black = 2131230831;
			
			/// <summary>Drawable resource</summary>
			public const int ic_chevron_left_black_24dp = 2131230832;
			
			/// <summary>Drawable resource</summary>
			public const int ic_chevron_right_black_24dp = 2131230833;
			
			/// <summary>Drawable resource</summary>
			public const int ic_close = 2131230834;
			
			/// <summary>Drawable resource</summary>
			public const int ic_close_button = 2131230835;
			
			/// <summary>Drawable resource</summary>
			public const int ic_close_yellow = 2131230836;
			
			/// <summary>Drawable resource</summary>
			public const int ic_edit_button = 2131230837;
			
			/// <summary>Drawable resource</summary>
			public const int ic_erdbewegung = 2131230838;
			
			/// <summary>Drawable resource</summary>
			public const int ic_flash_off = 2131230839;
			
			/// <summary>Drawable resource</summary>
			public const int ic_flash_on = 2131230840;
			
			/// <summary>Drawable resource</summary>
			public const int ic_fp_40px_fill_darkgrey = 2131230841;
			
			/// <summary>Drawable resource</summary>
			public const int ic_fp_40px_fill_green = 2131230842;
			
			/// <summary>Drawable resource</summary>
			public const int ic_fp_40px_fill_grey = 2131230843;
			
			/// <summary>Drawable resource</summary>
			public const int ic_fp_40px_fill_white = 2131230844;
			
			/// <summary>Drawable resource</summary>
			public const int ic_fp_40px_grey = 2131230845;
			
			/// <summary>Drawable resource</summary>
			public const int ic_fp_40px_white = 2131230846;
			
			/// <summary>Drawable resource</summary>
			public const int ic_info = 2131230847;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_arrow_down = 2131230848;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_control_assistance_systems = 2131230849;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_crawler_excavator = 2131230850;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_data_protection = 2131230851;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_document = 2131230852;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_document3 = 2131230853;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_edit = 2131230854;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_film = 2131230855;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_filter_reset = 2131230856;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_gearwheel = 2131230857;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_history = 2131230858;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_home_icon = 2131230859;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_images = 2131230860;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_info_circle = 2131230861;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_trash = 2131230862;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_user_icon = 2131230863;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_x = 2131230864;
			
			/// <summary>Drawable resource</summary>
			public const int ic_welvalia_x_yellow = 2131230865;
			
			/// <summary>Drawable resource</summary>
			public const int ic_mtrl_chip_checked_black = 2131230866;
			
			/// <summary>Drawable resource</summary>
			public const int ic_mtrl_chip_checked_circle = 2131230867;
			
			/// <summary>Drawable resource</summary>
			public const int ic_mtrl_chip_close_circle = 2131230868;
			
			/// <summary>Drawable resource</summary>
			public const int ic_plus_fab = 2131230869;
			
			/// <summary>Drawable resource</summary>
			public const int ic_profile = 2131230870;
			
			/// <summary>Drawable resource</summary>
			public const int ic_remove_button = 2131230871;
			
			/// <summary>Drawable resource</summary>
			public const int img_addblue = 2131230872;
			
			/// <summary>Drawable resource</summary>
			public const int img_checkmark_completed = 2131230873;
			
			/// <summary>Drawable resource</summary>
			public const int img_empty_maschine = 2131230874;
			
			/// <summary>Drawable resource</summary>
			public const int img_joystick = 2131230875;
			
			/// <summary>Drawable resource</summary>
			public const int img_symbol = 2131230876;
			
			/// <summary>Drawable resource</summary>
			public const int welvalia_button = 2131230877;
			
			/// <summary>Drawable resource</summary>
			public const int welvalia_button_rounded = 2131230878;
			
			/// <summary>Drawable resource</summary>
			public const int welvalia_envelope_open = 2131230879;
			
			/// <summary>Drawable resource</summary>
			public const int welvalia_logo = 2131230880;
			
			/// <summary>Drawable resource</summary>
			public const int welvalia_logo_current = 2131230881;
			
			/// <summary>Drawable resource</summary>
			public const int logo_welvalia = 2131230882;
			
			/// <summary>Drawable resource</summary>
			public const int machine_selected_background = 2131230883;
			
			/// <summary>Drawable resource</summary>
			public const int machine_selected_background_gradient = 2131230884;
			
			/// <summary>Drawable resource</summary>
			public const int machine_unselected_button_background = 2131230885;
			
			/// <summary>Drawable resource</summary>
			public const int mtrl_snackbar_background = 2131230886;
			
			/// <summary>Drawable resource</summary>
			public const int mtrl_tabs_default_indicator = 2131230887;
			
			/// <summary>Drawable resource</summary>
			public const int navigation_empty_icon = 2131230888;
			
			/// <summary>Drawable resource</summary>
			public const int navigationview_selector_background = 2131230889;
			
			/// <summary>Drawable resource</summary>
			public const int notification_action_background = 2131230890;
			
			/// <summary>Drawable resource</summary>
			public const int notification_bg = 2131230891;
			
			/// <summary>Drawable resource</summary>
			public const int notification_bg_low = 2131230892;
			
			/// <summary>Drawable resource</summary>
			public const int notification_bg_low_normal = 2131230893;
			
			/// <summary>Drawable resource</summary>
			public const int notification_bg_low_pressed = 2131230894;
			
			/// <summary>Drawable resource</summary>
			public const int notification_bg_normal = 2131230895;
			
			/// <summary>Drawable resource</summary>
			public const int notification_bg_normal_pressed = 2131230896;
			
			/// <summary>Drawable resource</summary>
			public const int notification_icon_background = 2131230897;
			
			/// <summary>Drawable resource</summary>
			public const int notification_template_icon_bg = 2131230898;
			
			/// <summary>Drawable resource</summary>
			public const int notification_template_icon_low_bg = 2131230899;
			
			/// <summary>Drawable resource</summary>
			public const int notification_tile_bg = 2131230900;
			
			/// <summary>Drawable resource</summary>
			public const int notify_panel_notification_icon_bg = 2131230901;
			
			/// <summary>Drawable resource</summary>
			public const int overlay_rectangle = 2131230902;
			
			/// <summary>Drawable resource</summary>
			public const int progress = 2131230903;
			
			/// <summary>Drawable resource</summary>
			public const int rounded_corner_background = 2131230904;
			
			/// <summary>Drawable resource</summary>
			public const int scanner_result_background = 2131230905;
			
			/// <summary>Drawable resource</summary>
			public const int splash = 2131230906;
			
			/// <summary>Drawable resource</summary>
			public const int toolbar_transparent = 2131230907;
			
			/// <summary>Drawable resource</summary>
			public const int tooltip_frame_dark = 2131230908;
			
			/// <summary>Drawable resource</summary>
			public const int tooltip_frame_light = 2131230909;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Font {
			public const int welvaliahead = 2131296256;
			public const int welvaliahead_black = 2131296257;
			public const int welvaliahead_regular = 2131296258;
			public const int welvaliatext = 2131296259;
			public const int welvaliatext_bold = 2131296260;
			public const int welvaliatext_regular = 2131296261;
			static Font() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
		
		public partial class Id {
			
			public const int action0 = 2131361810;
			public const int actions = 2131361828;
			public const int action_bar = 2131361811;
			public const int action_bar_activity_content = 2131361812;
			public const int action_bar_container = 2131361813;
			public const int action_bar_root = 2131361814;
			public const int action_bar_spinner = 2131361815;
			public const int action_bar_subtitle = 2131361816;
			public const int action_bar_title = 2131361817;
			public const int action_container = 2131361818;
			public const int action_context_bar = 2131361819;
			public const int action_divider = 2131361820;
			public const int action_image = 2131361821;
			public const int action_menu_divider = 2131361822;
			public const int action_menu_presenter = 2131361823;
			public const int action_mode_bar = 2131361824;
			public const int action_mode_bar_stub = 2131361825;
			public const int action_mode_close_button = 2131361826;
			public const int action_text = 2131361827;
			public const int activity_chooser_view_content = 2131361829;
			public const int add = 2131361830;
			public const int alertTitle = 2131361831;
			public const int all = 2131361832;
			public const int ALT = 2131361792;
			public const int always = 2131361833;
			public const int any = 2131361834;
			public const int ArchitectView = 2131361793;
			public const int async = 2131361835;
			public const int auto = 2131361836;
			public const int back = 2131361837;
			public const int barrier = 2131361838;
			public const int beginning = 2131361839;
			public const int blocking = 2131361840;
			public const int bottom = 2131361841;
			public const int bottom_container_container = 2131361842;
			public const int buttonLayout = 2131361843;
			public const int buttonPanel = 2131361844;
			public const int CameraView = 2131361795;
			public const int cancel_action = 2131361845;
			public const int cancel_button = 2131361846;
			public const int carouselView = 2131361847;
			public const int center = 2131361848;
			public const int centerCropImage = 2131361849;
			public const int center_horizontal = 2131361850;
			public const int center_vertical = 2131361851;
			public const int chains = 2131361852;
			public const int changeColorButton = 2131361853;
			public const int changeLineWidthButton = 2131361854;
			public const int checkbox = 2131361855;
			public const int chronometer = 2131361856;
			public const int clip_horizontal = 2131361857;
			public const int clip_vertical = 2131361858;
			public const int CloseButton = 2131361796;
			public const int collapseActionView = 2131361859;
			public const int colorPicker = 2131361860;
			public const int container = 2131361861;
			public const int containerForButton = 2131361862;
			public const int content = 2131361863;
			public const int contentFrame = 2131361864;
			public const int contentLayout = 2131361865;
			public const int contentPanel = 2131361866;
			public const int contentWebView = 2131361867;
			public const int coordinator = 2131361868;
			public const int coordinatorLayout = 2131361869;
			public const int CTRL = 2131361794;
			public const int custom = 2131361870;
			public const int customPanel = 2131361871;
			public const int damageReportDate = 2131361872;
			public const int damageReportDescription = 2131361873;
			public const int damageReportId = 2131361874;
			public const int damageReportLiUID = 2131361875;
			public const int damageReportOperationHours = 2131361876;
			public const int dashboard_item_img = 2131361877;
			public const int dashboard_item_title = 2131361878;
			public const int datenschutz = 2131361879;
			public const int decor_content_parent = 2131361880;
			public const int default_activity_button = 2131361881;
			public const int design_bottom_sheet = 2131361882;
			public const int design_menu_item_action_area = 2131361883;
			public const int design_menu_item_action_area_stub = 2131361884;
			public const int design_menu_item_text = 2131361885;
			public const int design_navigation_view = 2131361886;
			public const int dimensions = 2131361887;
			public const int direct = 2131361888;
			public const int disableHome = 2131361889;
			public const int drawer_layout = 2131361890;
			public const int earthMoving = 2131361891;
			public const int editImageButton = 2131361892;
			public const int editTextCurrentPage = 2131361893;
			public const int editTextTotalPage = 2131361894;
			public const int edit_query = 2131361895;
			public const int end = 2131361896;
			public const int end_padder = 2131361897;
			public const int enterAlways = 2131361898;
			public const int enterAlwaysCollapsed = 2131361899;
			public const int exitUntilCollapsed = 2131361900;
			public const int expanded_menu = 2131361902;
			public const int expand_activities_button = 2131361901;
			public const int fabItem = 2131361903;
			public const int favoriteMachineIcon = 2131361904;
			public const int fifthResultButton = 2131361905;
			public const int fill = 2131361906;
			public const int filled = 2131361909;
			public const int fill_horizontal = 2131361907;
			public const int fill_vertical = 2131361908;
			public const int fingerprint_container = 2131361910;
			public const int fingerprint_description = 2131361911;
			public const int fingerprint_icon = 2131361912;
			public const int fingerprint_status = 2131361913;
			public const int firstResultButton = 2131361914;
			public const int @fixed = 2131361915;
			public const int flashFeature = 2131361916;
			public const int forever = 2131361917;
			public const int form = 2131361918;
			public const int fourthResultButton = 2131361919;
			public const int frameLayout = 2131361920;
			public const int front = 2131361921;
			public const int fullLayout = 2131361922;
			public const int FUNCTION = 2131361797;
			public const int ghost_view = 2131361923;
			public const int gone = 2131361924;
			public const int group_bottom = 2131361925;
			public const int group_divider = 2131361926;
			public const int group_top = 2131361927;
			public const int header = 2131361928;
			public const int headerButton = 2131361929;
			public const int headerButton_noFilesYet = 2131361930;
			public const int headerLayout = 2131361931;
			public const int headerText = 2131361932;
			public const int hint = 2131361933;
			public const int home = 2131361934;
			public const int homeAsUp = 2131361935;
			public const int icon = 2131361936;
			public const int icon_group = 2131361937;
			public const int ifRoom = 2131361938;
			public const int image = 2131361939;
			public const int imageIcon = 2131361940;
			public const int info = 2131361941;
			public const int invisible = 2131361942;
			public const int italic = 2131361943;
			public const int itemButton = 2131361944;
			public const int itemList = 2131361945;
			public const int itemListInputProviders = 2131361946;
			public const int itemSubtitel = 2131361947;
			public const int itemTitel = 2131361948;
			public const int item_touch_helper_previous_elevation = 2131361949;
			public const int labeled = 2131361950;
			public const int largeLabel = 2131361951;
			public const int LastFrame = 2131361798;
			public const int left = 2131361952;
			public const int left_drawer = 2131361953;
			public const int line1 = 2131361954;
			public const int line3 = 2131361955;
			public const int lineWidthPicker = 2131361956;
			public const int linkresultContainer = 2131361957;
			public const int listMode = 2131361958;
			public const int list_item = 2131361959;
			public const int loginButton = 2131361960;
			public const int machineSelectionButton = 2131361961;
			public const int MainContainer = 2131361800;
			public const int mainContainer = 2131361962;
			public const int masked = 2131361963;
			public const int media_actions = 2131361964;
			public const int message = 2131361965;
			public const int META = 2131361799;
			public const int middle = 2131361966;
			public const int mini = 2131361967;
			public const int mtrl_child_content_container = 2131361968;
			public const int mtrl_internal_children_alpha_tag = 2131361969;
			public const int multiply = 2131361970;
			public const int MvvmCrossTagId = 2131361801;
			public const int MvxBindingTagUnique = 2131361802;
			public const int myRectangleView = 2131361971;
			public const int navigation_header_container = 2131361973;
			public const int nav_view = 2131361972;
			public const int never = 2131361974;
			public const int news = 2131361975;
			public const int NoInternetConnectionContainer = 2131361803;
			public const int none = 2131361976;
			public const int normal = 2131361977;
			public const int notification_background = 2131361978;
			public const int notification_main_column = 2131361979;
			public const int notification_main_column_container = 2131361980;
			public const int nutzung = 2131361981;
			public const int offButton = 2131361982;
			public const int OkButton = 2131361804;
			public const int onButton = 2131361983;
			public const int outline = 2131361984;
			public const int packed = 2131361985;
			public const int parallax = 2131361986;
			public const int parent = 2131361987;
			public const int parentPanel = 2131361988;
			public const int parent_matrix = 2131361989;
			public const int percent = 2131361990;
			public const int pin = 2131361991;
			public const int productGroupIcon = 2131361992;
			public const int productGroupName = 2131361993;
			public const int profile = 2131361994;
			public const int progressbar = 2131361998;
			public const int progressIndicator = 2131361995;
			public const int progress_circular = 2131361996;
			public const int progress_horizontal = 2131361997;
			public const int QrCodeView = 2131361805;
			public const int qrScanner = 2131361999;
			public const int radio = 2131362000;
			public const int removeButton = 2131362001;
			public const int removeIcon = 2131362002;
			public const int RequestFlash = 2131361806;
			public const int resultContainer = 2131362003;
			public const int resultFrame = 2131362004;
			public const int resultImage = 2131362005;
			public const int resultImage2 = 2131362006;
			public const int resultImage3 = 2131362007;
			public const int resultImageText = 2131362008;
			public const int revertLastDrawableButton = 2131362009;
			public const int right = 2131362010;
			public const int right_icon = 2131362011;
			public const int right_side = 2131362012;
			public const int saveDrawingButtons = 2131362013;
			public const int save_image_matrix = 2131362014;
			public const int save_non_transition_alpha = 2131362015;
			public const int save_scale_type = 2131362016;
			public const int scanButton = 2131362017;
			public const int scanner_view = 2131362018;
			public const int screen = 2131362019;
			public const int scroll = 2131362020;
			public const int scrollable = 2131362024;
			public const int SCROLLER_ID = 2131361807;
			public const int scrollIndicatorDown = 2131362021;
			public const int scrollIndicatorUp = 2131362022;
			public const int scrollView = 2131362023;
			public const int search_badge = 2131362025;
			public const int search_bar = 2131362026;
			public const int search_button = 2131362027;
			public const int search_close_btn = 2131362028;
			public const int search_edit_frame = 2131362029;
			public const int search_go_btn = 2131362030;
			public const int search_mag_icon = 2131362031;
			public const int search_plate = 2131362032;
			public const int search_src_text = 2131362033;
			public const int search_voice_btn = 2131362034;
			public const int secondResultButton = 2131362035;
			public const int selected = 2131362037;
			public const int select_dialog_listview = 2131362036;
			public const int SHIFT = 2131361808;
			public const int shortcut = 2131362038;
			public const int showCustom = 2131362039;
			public const int showHome = 2131362040;
			public const int showTitle = 2131362041;
			public const int smallLabel = 2131362042;
			public const int snackbar_action = 2131362043;
			public const int snackbar_text = 2131362044;
			public const int snap = 2131362045;
			public const int snapMargins = 2131362046;
			public const int spacer = 2131362047;
			public const int split_action_bar = 2131362048;
			public const int spread = 2131362049;
			public const int spread_inside = 2131362050;
			public const int src_atop = 2131362051;
			public const int src_in = 2131362052;
			public const int src_over = 2131362053;
			public const int standard = 2131362054;
			public const int start = 2131362055;
			public const int status_bar_latest_event_content = 2131362056;
			public const int stretch = 2131362057;
			public const int submenuarrow = 2131362058;
			public const int submit_area = 2131362059;
			public const int subtitle = 2131362060;
			public const int supportContactButton = 2131362061;
			public const int supportContactButtonIcon = 2131362062;
			public const int supportContactButtonTitle = 2131362063;
			public const int supportDescription = 2131362064;
			public const int SYM = 2131361809;
			public const int tabMode = 2131362065;
			public const int tag_transition_group = 2131362066;
			public const int tag_unhandled_key_event_manager = 2131362067;
			public const int tag_unhandled_key_listeners = 2131362068;
			public const int text = 2131362069;
			public const int text2 = 2131362070;
			public const int textinput_counter = 2131362083;
			public const int textinput_error = 2131362084;
			public const int textinput_helper_text = 2131362085;
			public const int textSpacerNoButtons = 2131362071;
			public const int textSpacerNoTitle = 2131362072;
			public const int textStart = 2131362073;
			public const int textView1 = 2131362074;
			public const int textView3 = 2131362075;
			public const int textView4 = 2131362076;
			public const int textView5 = 2131362077;
			public const int textView6 = 2131362078;
			public const int textView7 = 2131362079;
			public const int textView8 = 2131362080;
			public const int textView9 = 2131362081;
			public const int text_input_password_toggle = 2131362082;
			public const int thirdResultButton = 2131362086;
			public const int tiles = 2131362087;
			public const int time = 2131362088;
			public const int title = 2131362089;
			public const int titleDividerNoCustom = 2131362090;
			public const int title_template = 2131362091;
			public const int toolbar = 2131362093;
			public const int toolBarSpinner = 2131362092;
			public const int toolbarTitle = 2131362094;
			public const int toolbarTitleContainer = 2131362095;
			public const int top = 2131362096;
			public const int topPanel = 2131362097;
			public const int touch_outside = 2131362098;
			public const int transition_current_scene = 2131362099;
			public const int transition_layout_save = 2131362100;
			public const int transition_position = 2131362101;
			public const int transition_scene_layoutid_cache = 2131362102;
			public const int transition_transform = 2131362103;
			public const int uniform = 2131362104;
			public const int unlabeled = 2131362105;
			public const int up = 2131362106;
			public const int useLogo = 2131362107;
			public const int view_offset_helper = 2131362108;
			public const int visible = 2131362109;
			public const int withText = 2131362110;
			public const int wrap = 2131362111;
			public const int wrap_content = 2131362112;
			
			public const int IntroImage = 2131362113;
			public const int RecleyView = 2131362114;
			public const int WikitudeScannerControllerContainer = 2131362115;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			public const int abc_config_activityDefaultDur = 2131427328;
			public const int abc_config_activityShortDur = 2131427329;
			public const int app_bar_elevation_anim_duration = 2131427330;
			public const int auto_shot_count = 2131427331;
			public const int auto_shot_delay_ms = 2131427332;
			public const int auto_shot_radius_100 = 2131427333;
			public const int bottom_sheet_slide_duration = 2131427334;
			public const int camera_buttons_rotate_duration_ms = 2131427335;
			public const int camera_shot_timeout_ms = 2131427336;
			public const int cancel_button_image_alpha = 2131427337;
			public const int config_tooltipAnimTime = 2131427338;
			public const int design_snackbar_text_max_lines = 2131427339;
			public const int design_tab_indicator_anim_duration_ms = 2131427340;
			public const int hide_password_duration = 2131427341;
			public const int mtrl_btn_anim_delay_ms = 2131427342;
			public const int mtrl_btn_anim_duration_ms = 2131427343;
			public const int mtrl_chip_anim_duration = 2131427344;
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427345;
			public const int show_password_duration = 2131427346;
			public const int status_bar_notification_info_maxnum = 2131427347;
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			public const int mtrl_fast_out_linear_in = 2131492864;
			public const int mtrl_fast_out_slow_in = 2131492865;
			public const int mtrl_linear = 2131492866;
			public const int mtrl_linear_out_slow_in = 2131492867;
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}

		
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
			
			public const int CommonUnexpectedException = 2131755188;
			
			public const int DamageReportDetailsImageInputProviderName = 2131755189;
			
			public const int DamageReportDetailsRecordImageInputProviderName = 2131755190;
			
			public const int DamageReportDetailsRecordVideoInputProviderName = 2131755191;
			
			public const int NewsViewNoContentTitle = 2131755192;
			
			public const int news_list_view_title = 2131755193;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}

		
		public partial class Style {
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}

#pragma warning restore 1591
