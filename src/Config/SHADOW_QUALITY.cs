/*
 * Four shadow quality settings, from Disable at 0 up to High at 3.
 */
namespace Config
{
    public enum SHADOW_QUALITY
    {
        Disable, Low, Medium, High
    }
}
