using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace IxreNo
{
    /// <summary>
    /// The product lines and each line's scoreboard models. lineList holds the lines' display
    /// names in ProductLineEnum order, so a position in it is the line's enum value. The models
    /// come from ModelLists.txt in the program's folder: one "line name=model,model,..." line
    /// per product line.
    /// </summary>
    static class FenvedorModel
    {
        public const string MODEL_LIST_FILE = "ModelLists.txt";

        public static string[] lineList;
        private static Dictionary<string, List<string>> modelLists;

        public static void loadModelLists()
        {
            Array lines = Enum.GetValues(typeof(ProductLineEnum));
            lineList = new string[lines.Length];
            foreach (ProductLineEnum line in lines)
            {
                DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(
                    typeof(ProductLineEnum).GetField(line.ToString()), typeof(DescriptionAttribute));
                lineList[(int)line] = description.Description;
            }

            modelLists = new Dictionary<string, List<string>>();
            foreach (string entry in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MODEL_LIST_FILE)))
            {
                int equals = entry.IndexOf('=');
                if (equals < 0)
                {
                    continue;
                }
                List<string> models = new List<string>();
                foreach (string model in entry.Substring(equals + 1).Split(','))
                {
                    if (model.Trim() != "")
                    {
                        models.Add(model.Trim());
                    }
                }
                modelLists[entry.Substring(0, equals).Trim()] = models;
            }
        }

        /// <summary>
        /// A line that the file does not list has no models.
        /// </summary>
        public static List<string> getProductLineModelList(ProductLineEnum productLine)
        {
            List<string> models;
            if (modelLists.TryGetValue(lineList[(int)productLine], out models))
            {
                return models;
            }
            return new List<string>();
        }
    }
}
