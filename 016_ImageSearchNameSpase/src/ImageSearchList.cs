/*
 * Finds every occurrence of a template inside a region of a base bitmap by calling ImageSearch
 * repeatedly, then returns the found rectangles sorted by a scan direction. After each accepted
 * match the matched area is painted white on baseImage, so the next search lands on the next-best
 * occurrence, and the caller's bitmap is changed as a result. The loop stops at the first score
 * that is not above the threshold. In debug mode the base image, each marked match and each
 * repainted base are saved as JPEG files under a result folder. Null inputs, no matches or any
 * exception give null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using net.beltero.bsl.utils;

namespace ImageSearchNameSpase
{
    /// <summary>
    /// 이미지 Match 로직의 정밀도 문제를 해결하기 위한 소스
    /// 같은 위치에 있는 이미지의 결과 리스트를 반환한다.
    /// </summary>
    public class ImageSearchList
    {
        private ImageSearch imageSearch = new ImageSearch();

        public List<Rectangle> GetImageMatchList(Bitmap baseImage,
            Bitmap findImage,
            Rectangle searchLocationOfBaseImage,
            double leastCorrelationCoefficient,
            int stepIndex,
            int itemIndex,
            bool bDebug = true,
            string currTestrunFolderName = "",
            string scanDirection = "")
        {
            try
            {
                //Debug 인 경우 수행
                var sResultPath = UserEnvironment.PAM_RESULT_DIR + @"TestResultV3\ImageMatchResult\" +
                                  currTestrunFolderName;


                // The debug output folder is created before any file is saved into it, and without
                // debug nothing is written to disk.
                if (bDebug)
                {
                    var directoryInfo = new DirectoryInfo(sResultPath);
                    if (directoryInfo.Exists == false)
                    {
                        directoryInfo.Create();
                    }
                }


                // This check runs after the folder creation, so a debug call with null images
                // still creates the folder.
                if (baseImage == null || findImage == null)
                {
                    Logger.Info("GetImageMatchList base image, find Image is null");
                    return null;
                }


                if (bDebug)
                {
                    var sSavePath = sResultPath + @"\" + $"Operation({itemIndex})_0_mainBase" + ".jpg";
                    baseImage.Save(sSavePath, ImageFormat.Jpeg);
                }


                List<Rectangle> retRectangles = new List<Rectangle>();

                var bCanMatch = true;
                var nCount = 1;

                // 점수가 corrlation coefficient 안에 들때 반복하여 자른다.
                do
                {
                    // Each pass searches the same region of the now partly whitened baseImage, and
                    // its result, with any marked bitmap, is disposed at the end of the pass.
                    using (var imageSearchResultMine = imageSearch.SearchMatchedLocationFromBaseImage(baseImage,
                        searchLocationOfBaseImage, findImage, leastCorrelationCoefficient))
                    {
                        // The coefficient is read as a percentage: 80 gives a threshold of 0.8,
                        // and the score must be strictly above it, so a score of exactly 0.80
                        // stops the loop.
                        bCanMatch = imageSearchResultMine.matchingRatio > leastCorrelationCoefficient / 100f;

                        Logger.Info("GetImageMatchList Match Result : {0} match Ratio :  {1} // contion :  {2} Up",
                            bCanMatch, imageSearchResultMine.matchingRatio,
                            leastCorrelationCoefficient / 100f);

                        //Match 가 되는 조건에 있지 않으면 아래 코드 수행을 하지 않는다.
                        if (bCanMatch == false)
                        {
                            // In a do-while, continue jumps to the loop condition, which is now
                            // false, so this ends the loop and skips the repaint, the per-pass
                            // debug save and the count increment.
                            continue;
                        }


                        if (bDebug && imageSearchResultMine.resultImage != null)
                        {
                            // Debug file names carry the item index, the pass count and the score
                            // formatted as a percentage with two decimals.
                            var sSavePath = sResultPath + @"\" +
                                            $"Operation({itemIndex})_1_result_{nCount}({imageSearchResultMine.matchingRatio:P2})" +
                                            ".jpg";
                            imageSearchResultMine.resultImage.Save(sSavePath, ImageFormat.Jpeg);
                        }

                        // Drawing onto baseImage itself is what keeps later passes from matching
                        // the same spot again.
                        using (var graphics = Graphics.FromImage(baseImage))
                        {
                            var rectangle = new Rectangle(imageSearchResultMine.x, imageSearchResultMine.y,
                                imageSearchResultMine.width, imageSearchResultMine.height);

                            retRectangles.Add(rectangle);


                            using (var brush = new SolidBrush(Color.White))
                            {
                                // 이전에 찾았던 Image 지우기.
                                graphics.FillRectangle(brush, rectangle);
                            }
                        }
                    }


                    if (bDebug)
                    {
                        var sSavePath = sResultPath + @"\" + $"Operation({itemIndex})_2_base_{nCount}" + ".jpg";
                        baseImage.Save(sSavePath, ImageFormat.Jpeg);
                    }

                    nCount++;
                } while (bCanMatch);


                // When nothing scored above the threshold, the caller gets null instead of an
                // empty list.
                if (retRectangles.Count == 0)
                {
                    return null;
                }

                List<Rectangle> tmpRectangles;
                // Each branch chains two sorts, and because LINQ OrderBy is stable, the last key
                // sets the main order while the first only breaks ties; Descending reverses its
                // key. An empty or unknown direction falls back to LeftTop.
                if (string.IsNullOrWhiteSpace(scanDirection) || scanDirection.Equals("LeftTop"))
                {
                    // LeftTop sorts by X with ties broken by Y, so (10,50), (10,20), (5,90) become
                    // (5,90), (10,20), (10,50). The Top and Bottom directions make Y the main key
                    // instead, so TopLeft gives (10,20), (10,50), (5,90).
                    tmpRectangles = retRectangles.OrderBy(o => o.Y).OrderBy(p => p.X)
                        .ToList();
                }
                else if (scanDirection.Equals("LeftBottom"))
                {
                    //왼쪽에서 아래로 순서대로 변경??
                    tmpRectangles = retRectangles.OrderByDescending(o => o.Y).OrderBy(p => p.X)
                        .ToList();
                }
                else if (scanDirection.Equals("RightTop"))
                {
                    //오른쪽에서 위로 순서 대로 변경??
                    tmpRectangles = retRectangles.OrderBy(o => o.Y).OrderByDescending(p => p.X)
                        .ToList();
                }
                else if (scanDirection.Equals("RightBottom"))
                {
                    // 오른쪽에서 아래로 순서대로 변경??
                    tmpRectangles = retRectangles.OrderByDescending(o => o.Y).OrderByDescending(p => p.X)
                        .ToList();
                }
                else if (scanDirection.Equals("TopLeft"))
                {
                    //위에서 왼쪽으로 순서대로 변경??
                    tmpRectangles = retRectangles.OrderBy(p => p.X).OrderBy(o => o.Y)
                        .ToList();
                }
                else if (scanDirection.Equals("TopRight"))
                {
                    //위에서 오른쪽으로 순서대로 변경??
                    tmpRectangles = retRectangles.OrderByDescending(p => p.X).OrderBy(o => o.Y)
                        .ToList();
                }
                else if (scanDirection.Equals("BottomLeft"))
                {
                    //아래서 왼쪽으로 순서대로 변경??
                    tmpRectangles = retRectangles.OrderBy(p => p.X).OrderByDescending(o => o.Y)
                        .ToList();
                }
                else if (scanDirection.Equals("BottomRight"))
                {
                    //아래서 오른쪽으로 순서대로 변경??
                    tmpRectangles = retRectangles.OrderByDescending(p => p.X).OrderByDescending(o => o.Y)
                        .ToList();
                }
                else
                {
                    //기본값은 LeftTop 이다.
                    tmpRectangles = retRectangles.OrderBy(o => o.Y).OrderBy(p => p.X)
                        .ToList();
                }

                return tmpRectangles;
            }
            catch (Exception ex)
            {
                // Any exception in the search, the drawing or the saving is logged and turned into
                // a null return.
                Logger.Info("Loop Match Image is Exception : {0}", ex.ToString());
                return null;
            }
        }
    }
}
