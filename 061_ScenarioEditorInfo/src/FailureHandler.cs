/*
 * FailureHandler stores a name, two on/off action switches each paired with an integer type,
 * resume and go-to positions, a disabled flag and an index. callStepNum and callFunctionNum start
 * at -1, while every other integer starts at 0.
 */
namespace ScenarioEditorInfo
{
    public class FailureHandler
    {
        public string failureHandlerName { get; set; }

        public bool actionCallStepFunction { get; set; }
        public int actionCallStepFunctionType { get; set; }
        public bool actionResumeOrGoto { get; set; }
        public int actionResumeOrGotoType { get; set; }

        public int resumePosition { get; set; }
        public int goToStepNum { get; set; }
        public int goToItemNum { get; set; }

        public bool disabled { get; set; }
        public int index { get; set; }

        public int callStepNum { get; set; } = -1;
        public int callFunctionNum { get; set; } = -1;

    }
}
