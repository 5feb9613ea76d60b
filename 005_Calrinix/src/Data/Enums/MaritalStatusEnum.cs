/*
 * Marital states as explicit ints; a default-initialised value reads as Single.
 */
namespace Calrinix.Data.Enums
{
    public enum MaritalStatusEnum : int
    {
        Single = 0,
        Married = 1,
        Divorced = 2,
        Widowed = 3
    }
}
