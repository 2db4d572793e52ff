/*
 * Holds shared enums for work types, divisions and element flags, and builds a simple XML string
 * that wraps each list value in a child element inside one root element. The int and long
 * overloads turn their values into text with ToString and pass them to the string overload, which
 * does all the building.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BraveNor.LIMS.ServicesLibrary
{
    public static class HelperMethods
    {
        public enum WorkTypes
        {
            Shipping = 1, Train = 2, Production = 3, Adhoc = 4, Borecore = 5, OilAndPetroleum = 6,
            Bunker = 7, Tank = 8, Fuel = 9, MMT = 10, FWA_Products = 11, FWA_Products_FSSAI = 12,
            FWA_Products_BIS = 13, FWA_Products_EIC = 14, FWA_Products_APEDA = 15, PACKAGING_MATERIALS = 16,
            MIN_METAL = 17, ENV = 18, FoodAndWater = 19, WaterAndEnvironment = 20, MINERAL = 21,
            LubeOil = 22, Grease = 23, Transformer = 24, Coolant = 25, FuelOil = 26, TurbineOil = 27
        }
        public enum Divisions { Coal = 1, Minerals = 2, OilAndPetrol = 3, Verifuel = 4, Trade = 5, Food = 6, OCM = 7 }

        /// <summary>
        /// The Flags attribute with power-of-two values lets members combine bitwise, for example
        /// Weight | Gold gives 5 and POTS | CheckElement gives 24.
        /// </summary>
        [Flags]
        public enum ElementFlags
        {
            Weight = 1,
            NotRequired = 2,
            Gold = 4,
            POTS = 8,
            CheckElement = 16
        }

        /// <summary>
        /// Create XML string
        /// </summary>
        /// <param name="RootNode">Root Node Element</param>
        /// <param name="ChildNode">Child Node Element</param>
        /// <param name="lst">List of Child values</param>
        /// <returns>
        /// XML string
        /// </returns>
        public static string XMLStringBuilder(string RootNode, string ChildNode, List<string> lst)
        {
            StringBuilder sb = new StringBuilder();
            if (string.IsNullOrEmpty(RootNode))
            {
                throw new Exception("Root Node cannot be null or empty");
            }
            if (string.IsNullOrEmpty(ChildNode))
            {
                throw new Exception("Child Node cannot be null or empty");
            }
            // Angle brackets are added only where missing, so "Root", "<Root" and "<Root>" all
            // become "<Root>"; the same rule then applies to the child name.
            if (!RootNode.StartsWith("<"))
            {
                RootNode = "<" + RootNode;
            }
            if (!RootNode.EndsWith(">"))
            {
                RootNode = RootNode + ">";
            }
            if (!ChildNode.StartsWith("<"))
            {
                ChildNode = "<" + ChildNode;
            }
            if (!ChildNode.EndsWith(">"))
            {
                ChildNode = ChildNode + ">";
            }
            // The closing tag comes from turning each "<" into "</", so "<Item>" yields "</Item>".
            string sChildNodeEnd = ChildNode.Replace("<", "</");
            sb.AppendLine(RootNode);
            // For root "Ids", child "Id" and list {"1","2"} the result is <Ids>, <Id>1</Id>,
            // <Id>2</Id> and </Ids>, each on its own line. An empty list gives only the root pair,
            // and a null list throws when enumerated.
            foreach (string item in lst)
            {
                sb.AppendLine(ChildNode + item + sChildNodeEnd);
            }
            sb.AppendLine(RootNode.Replace("<", "</"));
            return sb.ToString();
        }
        public static string XMLStringBuilder(string RootNode, string ChildNode, List<int> lst)
        {
            // Each number becomes text through ToString before the string overload builds the XML;
            // a null list throws here at ConvertAll.
            return XMLStringBuilder(RootNode, ChildNode, lst.ConvertAll<string>(v => v.ToString()));
        }
        public static string XMLStringBuilder(string RootNode, string ChildNode, List<long> lst)
        {
            return XMLStringBuilder(RootNode, ChildNode, lst.ConvertAll<string>(v => v.ToString()));
        }
    }
}
