/*
 * Keeps two parallel static tables of drawing-format scales: labels written as "a:b" in
 * scaleString and their ratios a/b in scaleDouble, where index i of one matches index i of the
 * other. initScale finds the scale file in the bank directory and passes its stream to readScale.
 * readScale turns each line into a ratio with StringToDouble and replaces both tables only when at
 * least one line parses. When there is no file, reading throws or no line parses, writeScale
 * writes the current labels back to that path, one per line. Only labels are stored, so ratios are
 * always recomputed from them when the file is read.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace drarebex.format
{
    /// <summary>
    /// Масштабы форматов
    /// </summary>
    public class FormatScale
    {
        /// <summary>
        /// The split drops empty entries, so a doubled separator as in "1::2" still gives the two
        /// parts "1" and "2".
        /// </summary>
        public static string[] separator = { ":" };
        public static string FileName = "FormatScales.dat";

        ///<summary>
        ///Перевод строки в дробь
        ///</summary>
		///<param name="str">строка</param>
		///<returns>число</returns>
        public static double StringToDouble(string str)
        {
            // NaN is the failure marker that readScale checks for, so callers never see an
            // exception from this method.
            double res = double.NaN;
            try
            {
                // Only the first two parts are used. "2.5:1" gives 2.5 / 1 = 2.5, "1:4" gives
                // 0.25, and "1:2:3" gives 0.5. A line with fewer than two parts makes the indexing
                // throw, which is logged, and NaN is returned.
                string[] ss = str.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                double d1 = DigitalParser.ParseDouble(ss[0]);
                double d2 = DigitalParser.ParseDouble(ss[1]);
                res = d1 / d2;
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.StringToDouble::"+str+"| ", e);
            }
            return res;
        }

        /// <summary>
        /// Массив соотношения дробей к стандартным масштабам
        /// </summary>
        public static double[] scaleDouble = { 0.010, 0.013333333333333334, 0.020, 0.025, 0.040,
                                        0.050,  0.06666666666666667, 0.100, 0.200, 0.250, 0.400,
                                        0.500,  1.000, 2.000, 2.500, 4.000, 5.000, 10.000,
                                        15.000, 20.000, 25.000,40,50,75,100};

        /// <summary>
        /// Масштабы форматов
        /// </summary>
        public static string[] scaleString = { "1:100", "1:75", "1:50", "1:40", "1:25",
                                        "1:20", "1:15", "1:10", "1:5", "1:4", "1:2.5",
                                        "1:2", "1:1", "2:1", "2.5:1", "4:1","5:1", "10:1",
                                        "15:1", "20:1", "25:1","40:1","50:1","75:1","100:1"};
        
        /// <summary>
        /// Чтение/создание файла масштабов
        /// </summary>
        public static void initScale()
        {
            bool inc = false;
            // The same path is used for reading and, on failure, for writing, so the file is
            // rebuilt where it was looked for.
            string file = drarebex.sys.baseDir.getExistsBankFile(FileName);
            if (File.Exists(file))
            {
                try
                {
                    inc = readScale(File.OpenRead(file));
                }
                catch (Exception e)
                {
                     drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.readScale::" + file + "| ", e);
                }
            }
            // inc stays false when the file is missing, when opening or reading throws, or when no
            // line parsed. The tables in memory are then written out, and File.Create replaces any
            // existing content.
            if (!inc)
            {
                writeScale(file);
            }
        }

        /// <summary>
        /// Чтение масштабов.
        /// </summary>
        /// <param name="stream">Поток чтения.</param>
        /// <returns>false - нет файла</returns>
        public static bool readScale(FileStream stream)
        {
            bool success = false;
            List<string> ss = new List<string>();
            List<double> ds = new List<double>();
            StreamReader reader = new StreamReader(stream);
            string str;
            double buf;
            // A line that parses to NaN is skipped without stopping the loop, so one bad line does
            // not discard the others.
            while ((str = reader.ReadLine()) != null)
            {                
               try
               {
                    buf = StringToDouble(str);
                    if (!double.IsNaN(buf))
                    {
                        ss.Add(str);
                        ds.Add(buf);
                    }
               }
               catch (Exception e)
               {
                   drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.readScale", e);
               }
            }
            // Closing the reader also closes the FileStream that initScale opened.
            if (reader != null) reader.Close();

            // ss and ds always grow together, so len equals their count. When no line parsed, len
            // is 0 and the current tables, built-in or earlier loaded, are kept.
            int len = Math.Min(ss.Count, ds.Count);
            if (len > 0)
            {
                // Both arrays are replaced as new instances. Code holding the old array references
                // keeps seeing the old values.
                scaleString = new string[len];
                scaleDouble = new double[len];
                for (int ind = 0; ind < len; ind++)
                {
                    scaleString[ind] = ss[ind];
                    scaleDouble[ind] = ds[ind];
                }
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Запись масштабов.
        /// </summary>
        /// <param name="fileName">имя файла.</param>
        public static void writeScale(string fileName)
        {
            try
            {
                FileStream stream = File.Create(fileName);
                if (stream.CanWrite)
                {
                    writeScale(stream);
                }
                else
                {
                    drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale:: Can't open file |"+fileName+"| to write.");
                }
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale::"+fileName+"| ", e);
            }
        }

        /// <summary>
        /// Запись масштабов в поток
        /// </summary>
        /// <param name="stream">поток.</param>
        public static void writeScale(FileStream stream)
        {
            // Each empty or null table stops the write with a log message, so no empty file is
            // produced from these checks.
            if (scaleDouble == null)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale:: scaleDouble==null.");
                return;
            }
            if (scaleDouble.Length < 1)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale:: scaleDouble.length<1.");
                return;
            }
            if (scaleString == null)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale:: scaleString==null.");
                return;
            }
            if (scaleString.Length < 1)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale:: scaleString.length<1.");
                return;
            }            
            StreamWriter wr = new StreamWriter(stream);
            // Using the shorter length keeps the written labels within the range that has a
            // matching ratio. Ratios are not written, because they come back from the labels on
            // reading.
            int len = Math.Min(scaleDouble.Length, scaleString.Length);
            try
            {
                for (int ind = 0; ind < len; ind++)
                {
                    wr.WriteLine(scaleString[ind]);
                }
                wr.Close();
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("fo.format.FormatScale.writeScale", e);
            }            
            if (wr != null) wr.Close();
        }
    }
}
