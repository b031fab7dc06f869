/*
 * Four action kinds with explicit values 0 to 3, so reordering the members keeps their numbers.
 */
namespace LordaZa
{
    public enum ActionType
    {
        InstantExecution=0,
        ModifyPosition=1,
        PendingOrder=2,
        ModifyOrder=3
    }
}
