/*
 * Pulls soil, landuse, subbasin and slope labels from the first line of a SwatFile. The line's
 * whitespace around colons is removed first so that each key and its value form one token, and the
 * tokens are then scanned for known keys. A file with no lines, or with a blank first line,
 * throws. Labels whose key never appears stay "", and the Has* properties report that.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SWATFilesEditor
{
   public class SwatFileTitle
   {
      SwatFile swatFile;

      string soil = "";
      string landuse = "";
      string subbasin = "";
      string slope = "";

      internal SwatFileTitle(SwatFile file)
      {
         this.swatFile = file;

         if (file.Lines.Length < 1)
            throw new Exception("Invalid file header");

         string firstLine = file.Lines[0];

         Match match = Regex.Match(firstLine, @"\S+");

         if (!match.Success)
            throw new Exception("Invalid file header");

         // to fix .chm files in which the "Luse:" has no space between ":" and "hrucol" and also 
         // to fix ".hru" with with trailing ":" in "slope:" like: 
         // H004 S13	Mill2006 	 SUB:   1	 SW:150 GW:  0	 SNO: 0	 
         // MON: 27307 AREAkm2:11.63	 LUSE:	hrucol	
         // SLP:0.0260449	 SLSUBBSN:55.58249	

         string[] vals = firstLine.Split(':');
         // Trims each colon-separated piece and rejoins them: "LUSE:\thrucol\t" becomes
         // "LUSE:hrucol:", and the trailing colon is then removed. Likewise "SUB:   1" becomes
         // "SUB:1".
         firstLine = "";
         foreach (string item in vals)
            firstLine += item.Trim() + ":";
         firstLine = firstLine.Remove(firstLine.Length - 1, 1);

         match = Regex.Match(firstLine, @"\S+");

         // A token must start with one of these keys, ignoring case, so "LUSE:hrucol" sets landuse
         // to "hrucol". Only the text between the first and second colon is kept, and a key seen
         // twice keeps its last value.
         while (match.Success)
         {
            string value = match.Value.Trim();
            string lvalue = value.ToLower();
            if (lvalue.StartsWith("subbasin:"))
               subbasin = value.Split(new char[] { ':' })[1].Trim();
            else
               if (lvalue.StartsWith("luse:"))
                  landuse = value.Split(new char[] { ':' })[1].Trim();
               else
                  if (lvalue.StartsWith("slope:"))
                     slope = value.Split(new char[] { ':' })[1].Trim();
                  else
                     if (lvalue.StartsWith("soil:"))
                        soil = value.Split(new char[] { ':' })[1].Trim();

            match = match.NextMatch();
         }
      }

      public bool HasSoil
      {
         get
         {
            return !string.IsNullOrEmpty(Soil);
         }
      }

      public bool HasLanduse
      {
         get
         {
            return !string.IsNullOrEmpty(Landuse);
         }
      }

      public bool HasSubbasin
      {
         get
         {
            return !string.IsNullOrEmpty(Subbasin);
         }
      }

      public bool HasSlope
      {
         get
         {
            return !string.IsNullOrEmpty(Slope);
         }
      }

      public string Soil
      {
         get
         {
            return soil;
         }
      }

      public string Landuse
      {
         get
         {
            return landuse;
         }
      }

      public string Subbasin
      {
         get
         {
            return subbasin;
         }
      }

      public string Slope
      {
         get
         {
            return slope;
         }
      }
   }
}
