/*
 * Temperature unit choice; CELSIUS is 0, the default value.
 */
namespace ZalnoTec
{
    public enum TEMPMODE
    {
        CELSIUS,
        FAHRENHEIT
    }
}
