/*
 * Holds one serialisable row of test output, copied from TestResult's static fields at the moment
 * GetTestResultData is called. The two area strings are split into separate integer properties, so
 * the JSON has numeric x, y, width and height fields where the text file has pipe-joined values.
 */
using System;

namespace net.beltero.CollectorManager
{
    public class TestResultData
    {
        public int currentStep { get; set; }
        public int currentItem { get; set; }
        public string stepName { get; set; }
        public string itemName { get; set; }
        public string result { get; set; }
        public string content { get; set; }
        public string imgFileName { get; set; }
        public long startTimestamp { get; set; }
        public long endTimestamp { get; set; }
        public int scanAreaX { get; set; }
        public int scanAreaY { get; set; }
        public int scanAreaWidth { get; set; }
        public int scanAreaHeight { get; set; }
        public int findAreaX { get; set; }
        public int findAreaY { get; set; }
        public int findAreaWidth { get; set; }
        public int findAreaHeight { get; set; }
        public double matchRatio { get; set; }
        public string conditionalBranch { get; set; }
        public int currentFunction { get; set; }

        /// <summary>
        /// Reads the current static state, so it must be called before TestResult.Reset clears it.
        /// </summary>
        public static TestResultData GetTestResultData()
        {
            var data = new TestResultData();
            data.currentStep = TestResult.currentStep;
            data.currentItem = TestResult.currentItem;
            data.stepName = TestResult.StepName;
            data.itemName = TestResult.ItemName;
            data.result = TestResult.Result;
            data.content = TestResult.Content;
            data.imgFileName = TestResult.ImgFileName;
            data.startTimestamp = TestResult.startTimestamp;
            data.endTimestamp = TestResult.endTimestamp;

            // Expects exactly the "x|y|w|h" form: "10|20|300|40" gives X 10, Y 20, W 300, H 40.
            // Fewer than four parts throw IndexOutOfRangeException, and a non-numeric part throws
            // FormatException.
            var scanArea = TestResult.scanAreaInfo.Split('|');
            data.scanAreaX = Convert.ToInt32(scanArea[0]);
            data.scanAreaY = Convert.ToInt32(scanArea[1]);
            data.scanAreaWidth = Convert.ToInt32(scanArea[2]);
            data.scanAreaHeight = Convert.ToInt32(scanArea[3]);

            var findArea = TestResult.findAreaInfo.Split('|');
            data.findAreaX = Convert.ToInt32(findArea[0]);
            data.findAreaY = Convert.ToInt32(findArea[1]);
            data.findAreaWidth = Convert.ToInt32(findArea[2]);
            data.findAreaHeight = Convert.ToInt32(findArea[3]);

            data.matchRatio = TestResult.matchRatio;
            data.conditionalBranch = TestResult.conditionalBranch;
            data.currentFunction = TestResult.currentFunction;
            return data;
        }
    }
}
