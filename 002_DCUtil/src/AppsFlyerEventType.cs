/*
 * Lists event type names in af_ form, numbered implicitly from af_level_achieved at 0 to
 * af_ingame_end_success at 25, so a member added mid-list renumbers all after it.
 */
using UnityEngine;

public enum AppsFlyerEventType
{
	af_level_achieved,
	af_add_payment_info,
	af_add_to_cart,
	af_add_to_wishlist,
	af_complete_registration,
	af_tutorial_completion,
	af_initiated_checkout,
	af_purchase,
	af_rate,
	af_search,
	af_spent_credits,
	af_achievement_unlocked,
	af_content_view,
	af_travel_booking,
	af_share,
	af_invite,
	af_login,
	af_logout,
	af_re_engage,
	af_update,
	af_opened_from_push_notification,
	af_location_changed,
	af_location_coordinates,
	af_ingame_start,
	af_ingame_end_fail,
	af_ingame_end_success,
}
