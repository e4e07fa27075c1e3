/*
 * Wraps PerformanceCounter access. Read takes one two-sample reading of a named counter, and the
 * other methods list category names and instance names. Each method turns any failure into a
 * neutral result, 0 or an empty list, instead of throwing.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Performance
{
    public class Counter
    {
        /// <summary>
        /// パフォーマンス カウンタを読み取ります
        /// https://msdn.microsoft.com/ja-jp/library/system.diagnostics.performancecounter.nextvalue.aspx
        /// </summary>
        /// <param name="CategoryName">読み取りたいパフォーマンスカウンタのカテゴリを入力する</param>
        /// <param name="CounterName">読み取りたいパフォーマンスカウンタの名称を入力する</param>
        /// <param name="InstanceName">読み取りたいパフォーマンスカウンタのインスタンス名を入力する</param>
        public static float Read(string CategoryName, string CounterName, string InstanceName)
        {
            // Stays 0 when anything fails, so a missing category, counter or instance looks the
            // same as a real zero reading.
            float result = 0.0f;

            PerformanceCounter pc = new PerformanceCounter();
            try
            {
                pc.CategoryName = CategoryName;
                pc.CounterName = CounterName;
                pc.InstanceName = InstanceName;
                PerformanceCounterCategory[] categories = PerformanceCounterCategory.GetCategories();
                // Rate and percentage counters are computed from two samples, and the first
                // NextValue only sets the baseline and returns 0. The 500 ms sleep gives the
                // measuring window, so every Read blocks its caller about half a second.
                pc.NextValue();
                Thread.Sleep(500);
                result = pc.NextValue();
            }
            catch { }
            // Placed after the try, so the counter is released whether the reads succeeded or not.
            pc.Dispose();
            return result;
        }


        /// <summary>
        /// Returns every category name on the machine, or an empty list if enumeration fails.
        /// </summary>
        public static List<string> GetCategory()
        {
            List<string> buf = new List<string>();
            try
            {
                PerformanceCounterCategory[] categories = PerformanceCounterCategory.GetCategories();
                foreach (PerformanceCounterCategory category in categories)
                {
                    buf.Add(category.CategoryName);
                }
            }
            catch { }
            return buf;
        }

        /// <summary>
        /// Returns the instance names of one category; an unknown category gives an empty list
        /// because its exception is swallowed.
        /// </summary>
        public static List<string> GetInstanceNames(string CategoryName)
        {
            string[] instanceNames = null;
            List<string> buf = new List<string>();
            try
            {
                PerformanceCounterCategory category = new PerformanceCounterCategory(CategoryName);
                instanceNames = category.GetInstanceNames();
                foreach (string inst in instanceNames)
                {
                    buf.Add(inst);
                }
            }
            catch { }
            return buf;
        }

    }
}
