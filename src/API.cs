/// <summary>
/// Declares three enums; in InjecterState_t the negative members run -5 to -1, so SI_OK is 0.
/// </summary>
enum SPRXState_t
{
    ST_Injected,
    ST_Connected,
    ST_Request,
    ST_Hooked,
    ST_Loaded
}

enum InjecterState_t
{
    SI_E_ENTRY = -5,
    SI_E_START = -4,
    SI_E_LOAD = -3,
    SI_E_WRITE = -2,
    SI_E_OPEN = -1,

    SI_OK,
    SI_INJECT
}

enum API
{
    NONE,
    TMAPI,
    CCAPI
}
