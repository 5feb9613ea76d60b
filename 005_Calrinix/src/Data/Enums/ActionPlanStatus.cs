/*
 * Action plan states: ACTIVE is 0, COMPLETED 1, CANCELLED 2.
 */
namespace Calrinix.Data.Enums
{
    public enum ActionPlanStatus
    {
        ACTIVE = 0,
        COMPLETED,
        CANCELLED
    }
}
