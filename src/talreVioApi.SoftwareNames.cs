/*
 * Maps four SupportedSoftwareEnum values to fixed name strings, held in one static read-only
 * dictionary shared across talreVioApi.
 */
using IxreNo;
using System.Collections.Generic;

namespace IxreNo
{
    partial class talreVioApi
    {
        public static readonly Dictionary<SupportedSoftwareEnum, string> SupportSoftwareNames = new Dictionary<SupportedSoftwareEnum, string>()
        {
            {SupportedSoftwareEnum.SCOREOS ,           "ScoreOS"},
            {SupportedSoftwareEnum.VARSITYLOADER , "VarsityLoader"},
            {SupportedSoftwareEnum.FIRMWARE ,          "Firmware"},
            {SupportedSoftwareEnum.CLOSEDBOM  ,       "ClosedBom"}
        };
    }
}
