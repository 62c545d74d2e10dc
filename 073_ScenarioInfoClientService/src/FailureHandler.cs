/*
 * Stores one failure handler: whether to call a step or a function and which one (by callStepNum
 * and callFunctionNum), whether to resume or go to a step and item, and a disabled flag. A caller
 * may pass a MakeActionSentence delegate, which Action invokes to build readable text. Both the
 * delegate and Action are kept out of JSON. Clone and the copy constructor both copy the stored
 * settings, but only Clone also keeps the delegate.
 */
using System;
using Newtonsoft.Json;

namespace ScenarioInfoClientService
{
    public class FailureHandler : ICloneable
    {
        public FailureHandler(MakeActionSentence makeActionSentence, int index)
        {
            this.makeActionSentence = makeActionSentence;
            this.index = index;
        }

        /// <summary>
        /// Parameterless form, which Newtonsoft.Json can use when reading. It leaves
        /// makeActionSentence null, so Action returns null until a delegate is assigned.
        /// </summary>
        public FailureHandler()
        {

        }

        /// <summary>
        /// Copies every stored property but not makeActionSentence. On the new object, Action
        /// therefore returns null until a delegate is set.
        /// </summary>
        public FailureHandler(FailureHandler failureHandler)
        {
            index = failureHandler.index;
            failureHandlerName = failureHandler.failureHandlerName;
            actionCallStepFunction = failureHandler.actionCallStepFunction;
            actionCallStepFunctionType = failureHandler.actionCallStepFunctionType;
            callStepNum = failureHandler.callStepNum;
            callFunctionNum = failureHandler.callFunctionNum;
            actionResumeOrGoto = failureHandler.actionResumeOrGoto;
            actionResumeOrGotoType = failureHandler.actionResumeOrGotoType;
            resumePosition = failureHandler.resumePosition;
            goToStepNum = failureHandler.goToStepNum;
            goToItemNum = failureHandler.goToItemNum;
            disabled = failureHandler.disabled;
        }

        public object Clone()
        {
            // MemberwiseClone copies the delegate reference as well, so the clone builds its
            // Action text with the same function.
            FailureHandler clone = (FailureHandler)MemberwiseClone();
            return clone;
        }

        public int index
        {
            get;
            set;
        }

        public string failureHandlerName
        {
            get;
            set;
        }

        public bool actionCallStepFunction
        {
            get;
            set;
        }

        public int actionCallStepFunctionType
        {
            get;
            set;
        }

        /// <summary>
        /// callStepNum and callFunctionNum start at -1, unlike the other integers, which start at
        /// 0.
        /// </summary>
        public int callStepNum
        {
            get;
            set;
        } = -1;

        public int callFunctionNum
        {
            get;
            set;
        } = -1;

        public bool actionResumeOrGoto
        {
            get;
            set;
        }

        public int actionResumeOrGotoType
        {
            get;
            set;
        }

        public int resumePosition
        {
            get;
            set;
        }

        public int goToStepNum
        {
            get;
            set;
        }

        public int goToItemNum
        {
            get;
            set;
        }

        public bool disabled
        {
            get;
            set;
        }

        [JsonIgnore]
        public string Action
        {
            // Computed on each read by passing this handler to the delegate, so the text reflects
            // the current property values.
            get
            {
                if (makeActionSentence != null)
                {
                    return makeActionSentence(this);
                }
                return null;
            }
        }

        public delegate string MakeActionSentence(FailureHandler failureHandler);
        [JsonIgnore]
        public MakeActionSentence makeActionSentence;
    }
}
