/*
 * Four device performance tiers; High_Perfomance is 0 and Horrible_Perfomance is 3.
 */
namespace Config
{
    public enum PERFOMANCE_DEVICE
    {
        High_Perfomance, Medium_Perfomance, Low_Perfomance, Horrible_Perfomance
    }
}
