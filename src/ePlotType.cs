/*
 * Lists three plot choices: eFrontEnd is 0, followed by 1 and 2.
 */
namespace DL5c
{
    public enum ePlotType
    {
        eFrontEnd = 0,
        eOpenClose,
        eSummary
    };
}
