/*
 * Three texture quality levels, from Low at 0 up to High at 2.
 */
namespace Config
{
    public enum TEXTURE_QUALITY
    {
        Low, Medium, High
    }
}
