/*
 * Defines integer result codes (zero or positive for success, negative for errors), and getMessage
 * turns any code into its message text from drarebexStrings.
 */
namespace ContBase
{
	public class ContResult
	{
		/// <summary>
		/// ADD_OK and RES_OK share the value 0, so getMessage returns the same message for either;
		/// ADD_OK_END is the only positive code.
		/// </summary>
		public const int ADD_OK = 0;

		public const int RES_OK = 0;

		public const int ADD_OK_END = 1;

		/// <summary>
		/// The error codes run consecutively from -1 down to -15, and no two constants below share
		/// a value.
		/// </summary>
		public const int ADD_ERR_COMPLETE = -1;

		public const int ADD_ERR_CROSS = -2;

		public const int ADD_ERR_NO_CONT = -3;

		public const int ADD_ERR_TWO_EQ = -4;

		public const int ADD_ERR_BAD_OBJ = -5;

		public const int ERR_NO_OBJECT = -6;

		public const int ERR_MORE_TWO = -7;

		public const int ERR_HAVE_INTER = -8;

		public const int ERR_NO_CLOSED = -9;

		public const int ERR_CLOSED = -10;

		public const int ERR_PATH_INTER = -11;

		public const int ERR_MORE_INSIDE = -12;

		public const int ERR_MORE_OUTSIDE = -13;

		public const int ERR_NULL_OBJECT = -14;

		public const int ADD_ERR_NOT_IN_PLANE = -15;

		/// <summary>
		/// Looks up the message with a switch over the constant values. Any value without its own
		/// case, such as ERR_HAVE_INTER, ERR_MORE_INSIDE or any number outside -15..1, reaches the
		/// default branch and gets the not-defined message, so an unknown code never throws.
		/// </summary>
		public static string getMessage(int errCode)
		{
			string msg;
            switch (errCode)
            {
                // The case labels are the constants themselves, so changing a constant's value
                // changes which message it gets without editing the switch.
                case ADD_OK:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_OK;
                break;
                case ADD_OK_END:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_OK_END;
                break;
                case ADD_ERR_COMPLETE:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_ERR_COMPLETE;
                break;
                case ADD_ERR_CROSS:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_ERR_CROSS;
                break;
                case ADD_ERR_NO_CONT:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_ERR_NO_CONT;
                break;
                case ADD_ERR_TWO_EQ:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_ERR_TWO_EQ;
                break;
                case ADD_ERR_BAD_OBJ:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_ERR_BAD_OBJ;
                break;
                case ERR_NO_OBJECT:
                msg = drarebex.drarebexStrings.MSG_CNTR_ERR_NO_OBJECT;
                break;
                case ERR_MORE_TWO:
                msg = drarebex.drarebexStrings.MSG_CNTR_ERR_MORE_TWO;
                break;

                case ERR_NO_CLOSED:
                        msg = drarebex.drarebexStrings.MSG_CNTR_ERR_NO_CLOSED;
                break;
                    case ERR_CLOSED:
                        msg = drarebex.drarebexStrings.MSG_CNTR_ERR_CLOSED;
                break;
                case ERR_PATH_INTER:
                        msg = drarebex.drarebexStrings.MSG_CNTR_ERR_PATH_INTER;
                break;

                case ERR_MORE_OUTSIDE:
                        msg = drarebex.drarebexStrings.MSG_CNTR_ERR_MORE_OUTSIDE;
                break;


                case ERR_NULL_OBJECT:
                        msg = drarebex.drarebexStrings.MSG_CNTR_ERR_NULL_OBJECT;
                break;


                case ADD_ERR_NOT_IN_PLANE:
                msg = drarebex.drarebexStrings.MSG_CNTR_ADD_ERR_NOT_IN_PLANE;
                break;

                default:
                msg = drarebex.drarebexStrings.MsgАddProblemNotDefined;
                break;

            }
            return msg;

		}
	}
}
