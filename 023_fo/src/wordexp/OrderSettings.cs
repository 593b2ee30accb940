/*
 * Holds the data for one order's documents: a descriptor, a date kept as year, month and day, the
 * client, the sums, the discount and advance percentages, the currency text and flags for which
 * documents to produce. Setters reject negative amounts, and percentages outside 0 to 100, with
 * ArgumentException. fromRegistry and toRegistry move only the client, the descriptor and the
 * three document flags to and from FurnitureSettings.Default; date and money values are not stored
 * there.
 */
using System;

using drarebex.xml;

using CyteRel.Plugins.Furniture;

namespace wordexp
{
	//-------------------------------------------------------------------------
	public class OrderSettings
	{
		#region Member variables

		// Имя полей в реестре
		private const String STR_DESCRIPTOR = "Order Descriptor";
		private const String STR_YEAR = "Order Year";
		private const String STR_MONTH = "Order Month";
		private const String STR_DAY = "Order Day";
		private const String STR_CREATEACCOUNT = "Order Createaccount";
		private const String STR_CREATECONTRACT = "Order Createcontract";
		private const String STR_CREATEINVOICE = "Order Createinvoice";

		// Номер заказа
		private string m_orderDescriptor = String.Empty;
		// Дата формирования
		private int m_year;
		private int m_month;
		private int m_day;

		// Информация о клиенте
		private ClientSettings m_client;

		private double m_sum; // Сумма
		private int m_discount; // Скидка (в процентах)

		// Сумма со скидкой
		private double m_totalSum;

		private int m_advance; // Предоплата (в процентах)
		private double m_advanceSum; // Предоплата

		// Денежная единица
		private string m_valueInd;

		// Комплект документов
		private bool m_createAccount;
		private bool m_createContract;
		private bool m_createInvoice;

		#endregion

		#region Constructors

		public OrderSettings()
			: base()
		{
			m_orderDescriptor = String.Empty;
			DateTime dt = DateTime.Now;
			// A default order is dated today, and the advance starts at 100 percent with no
			// advance sum.
			setDate(ref dt);

			m_client = new ClientSettings();

			m_sum = 0.0d;
			m_discount = 0;
			m_totalSum = 0.0d;

			m_advance = 100;
			m_advanceSum = 0.0d;

			m_valueInd = "руб."; // Рубли выбраны по умолчанию

			// Комплект документов
			m_createAccount = false;
			m_createContract = false;
			m_createInvoice = false;
		}

		public OrderSettings(OrderSettings order)
			: base()
		{
			// order must not be null. Values are copied through the property setters, so they are
			// validated again, and Client stores a new ClientSettings built from the source's
			// client.
			OrderDescriptor = order.OrderDescriptor;

			// Дата
			DateTime dt = order.getDate();
			setDate(ref dt);

			// Клиент
			Client = order.Client;

			// Финансовая информация
			Sum = order.Sum;
			Discount = order.Discount;
			TotalSum = order.TotalSum;

			Advance = order.Advance;
			AdvanceSum = order.AdvanceSum;

			CurrencyIndication = order.CurrencyIndication;

			// Комплект документов
			CreateAccount = order.CreateAccount;
			CreateContract = order.CreateContract;
			CreateInvoice = order.CreateInvoice;
		}

		#endregion

		#region Properties

		public string OrderDescriptor
		{
			get { return m_orderDescriptor; }
			set { m_orderDescriptor = value; }
		}

		/// <summary>
		/// Only year, month and day are kept, so the time of day is dropped. The argument is read
		/// but not changed despite ref.
		/// </summary>
		public void setDate(ref DateTime time)
		{
			m_year = time.Year;
			m_month = time.Month;
			m_day = time.Day;
		}

		public DateTime getDate()
		{
			// This rebuilds midnight of the stored day. The fields are set only from a DateTime,
			// so the result is a valid date.
			return new DateTime(m_year, m_month, m_day);
		}

		public ClientSettings Client
		{
			get { return m_client; }
			set
			{
				// A null value resets the field to an empty ClientSettings instead of storing
				// null.
				if (value == null)
				{
					m_client = new ClientSettings();
					return;
				}
				m_client = new ClientSettings(value);
			}
		}

		public double Sum
		{
			get { return m_sum; }
			set
			{
				if (value < 0.0d)
					throw new ArgumentException();
				m_sum = value;
			}
		}

		public int Discount
		{
			get { return m_discount; }
			set
			{
				// Percentages are whole numbers; 0 and 100 are allowed.
				if (value < 0 || value > 100)
					throw new ArgumentException();
				m_discount = value;
			}
		}

		public double TotalSum
		{
			get { return m_totalSum; }
			// The total is stored as given; nothing here derives it from Sum and Discount.
			set
			{
				if (value < 0.0d)
					throw new ArgumentException();
				m_totalSum = value;
			}
		}

		public int Advance
		{
			get { return m_advance; }
			set
			{
				if (value < 0 || value > 100)
					throw new ArgumentException();
				m_advance = value;
			}
		}

		public double AdvanceSum
		{
			get { return m_advanceSum; }
			set
			{
				if (value < 0.0d)
					throw new ArgumentException();
				m_advanceSum = value;
			}
		}

		public string CurrencyIndication
		{
			get { return m_valueInd; }
			set { m_valueInd = value; }
		}

		/// <summary>
		/// Формировать счет
		/// </summary>
		public bool CreateAccount
		{
			get { return m_createAccount; }
			set { m_createAccount = value; }
		}

		/// <summary>
		/// Формировать договор
		/// </summary>
		public bool CreateContract
		{
			get { return m_createContract; }
			set { m_createContract = value; }
		}

		/// <summary>
		/// Формировать накладную
		/// </summary>
		public bool CreateInvoice
		{
			get { return m_createInvoice; }
			set { m_createInvoice = value; }
		}

		#endregion

		#region Operations

		public static OrderSettings fromRegistry()
		{
			OrderSettings orderSettings = new OrderSettings();
			// The object starts from a default order, so date and money values keep their
			// defaults.
			orderSettings.m_client = ClientSettings.fromRegistry();

			FurnitureSettings settings = FurnitureSettings.Default;

			orderSettings.m_orderDescriptor = settings.OrderDescriptor;

			// Комплект документов
			orderSettings.m_createAccount = settings.OrderCreateAccount;
			orderSettings.m_createContract = settings.OrderCreateContract;
			orderSettings.m_createInvoice = settings.OrderCreateInvoice;

			return orderSettings;
		}

		//---------------------------------------------------------------------
		public virtual void toRegistry()
		{
			// The client is written first. settings.Save() at the end persists the descriptor and
			// the flags.
			m_client.toRegistry();

			FurnitureSettings settings = FurnitureSettings.Default;

			// Дата не записывается, т.к. используется текущая

			settings.OrderDescriptor = m_orderDescriptor;

			// Комплект документов
			settings.OrderCreateAccount = m_createAccount;
			settings.OrderCreateContract = m_createContract;
			settings.OrderCreateInvoice = m_createInvoice;

			settings.Save();
		}

		#endregion
	}
}
