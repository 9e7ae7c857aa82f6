/*
 * Calculation states of a survey, and the callback that reports a state change.
 */
namespace ValbeRel.Document.Survey
{
    public enum CalcSurveyStatus
    {
        None,
        ToCalculate,
        CalculatedOK,
        CalculatedErr
    }

    public delegate void Event_CalcSurveyStatusChanged(CalcSurveyStatus calcSurveyStatus);
}
