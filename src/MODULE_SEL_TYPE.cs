/*
 * Lists selectable receiver module types.
 */
using System.IO.Ports;
using System.Windows;
using System.Windows.Forms;

namespace PriraLor
{
   public enum MODULE_SEL_TYPE
   {
      TYPE_NONE,
      TYPE_SIRF,
      TYPE_STM,
      TYPE_MTK,
      TYPE_TP1,
      TYPE_MAX,
      MODULE_SEL_INVALID,
      /// <summary>
      /// Declared after TYPE_MAX (5) and MODULE_SEL_INVALID (6), TYPE_SL869 gets value 7, above
      /// both.
      /// </summary>
      TYPE_SL869,
   };
}
