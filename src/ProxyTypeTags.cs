/// <summary>
/// Tag types that pick a marshalling overload by their type alone. They have no fields, so they
/// can be passed without being assigned.
/// </summary>
internal struct _api_proxytype_tag_implicit { }

internal struct _api_proxytype_tag_refclass { }

internal struct _api_proxytype_tag_enum { }

internal struct _api_proxytype_tag_arr { }

internal struct _api_proxytype_tag_ownerarr { }

internal struct _api_proxytype_tag_owner { }

internal struct _api_proxytype_tag_acolor { }

internal struct _api_proxytype_tag_astring { }

internal struct _api_proxytype_tag_elementid { }

internal struct _api_proxytype_tag_uv { }

internal struct _api_proxytype_tag_xyz { }
