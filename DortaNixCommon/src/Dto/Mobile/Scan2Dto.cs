/*
 * Extends ScanDto with headportDest. Its Trim hides the base method, trims that field and then
 * trims the base fields.
 */
using System;

namespace DortaNix.Common.Dto.Mobile
{
    public class Scan2Dto : ScanDto
    {
        public Scan2Dto()
        {
            headportDest = string.Empty;
        }


        public string headportDest { get; set; }

        public new void Trim()
        {
            headportDest = headportDest.Trim();

            base.Trim();
        }
    }
}
