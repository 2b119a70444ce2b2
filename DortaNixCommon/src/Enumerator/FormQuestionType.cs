/*
 * Thirteen question kinds numbered 1 to 13 with no gaps, each paired with a KeyValueListEnumHelper
 * label that can read differently from the member name; 0 names no kind.
 */
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormQuestionType
    {
        [KeyValueListEnumHelper("Simple text response")]
        TextResponse = 1,
        [KeyValueListEnumHelper("Number response")]
        NumberResponse = 2,
        [KeyValueListEnumHelper("Selection from dropdown")]
        DropdownSelection = 3,
        [KeyValueListEnumHelper("Tick box (yes/no) response")]
        CheckboxSelection = 4,
        /// <summary>
        /// Label and name differ here and at 7: value 5 is labelled as a multi-option tick box, and
        /// value 7 is labelled as a signature.
        /// </summary>
        [KeyValueListEnumHelper("Tick box from multi options")]
        RadioBoxSelection = 5,
        [KeyValueListEnumHelper("Photo required")]
        PhotoResponse = 6,
        [KeyValueListEnumHelper("Signature required")]
        DeclarationResponse = 7,
        [KeyValueListEnumHelper("Vehicle odometer reading")]
        VehicleOdometerResponse = 8,
        [KeyValueListEnumHelper("Text only, no answer")]
        TextLabelOnly = 9,
        [KeyValueListEnumHelper("Check List")]
        MultiLineCheckList = 10,
        [KeyValueListEnumHelper("Sketch")]
        Sketch = 11,
        [KeyValueListEnumHelper("Password")]
        Password = 12,
        [KeyValueListEnumHelper("Previous Vehicle Issues")]
        PreviousVehicleIssues = 13
    }

}
