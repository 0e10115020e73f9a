/*
 * Lists event parameter names in af_ form with implicit values in declaration order, from af_level
 * at 0 through af_receipt_id at 27 to af_param_10 at 37, so inserting a member shifts every later
 * value.
 */
using UnityEngine;

public enum AppsFlyerEventParameter
{
	af_level,
	af_score,
	af_success,
	af_price,
	af_content_type,
	af_content_id,
	af_content_list,
	af_currency,
	af_quantity,
	af_registration_method,
	af_payment_info_available,
	af_max_rating_value,
	af_rating_value,
	af_search_string,
	af_date_a,
	af_date_b,
	af_destination_a,
	af_destination_b,
	af_description,
	af_class,
	af_event_start,
	af_event_end,
	af_lat,
	af_long,
	af_customer_user_id,
	af_validated,
	af_revenue,
	af_receipt_id,
	af_param_1,
	af_param_2,
	af_param_3,
	af_param_4,
	af_param_5,
	af_param_6,
	af_param_7,
	af_param_8,
	af_param_9,
	af_param_10,
}
