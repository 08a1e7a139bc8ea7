/*
 * Holds the XML-format eligibility reply as raw text in Content and declares nested classes shaped
 * for XmlSerializer to map that XML onto an object tree. EligBenefitResponse is the root, with
 * error, payer, provider and subscriber blocks below it. Each block uses plain field-backed
 * properties, and element names match property names except isEligible. AsString returns Content,
 * while ToString is inherited from object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LANLADOR.Serialization.Abstractions;

namespace Endpoint.DentalXChange.SOAP.GEN.Model
{
	public class XMLResponseDocument : IDocument
	{
		/// <summary>
		/// Left unassigned by the constructor, so AsString returns null until SOAPService sets it.
		/// </summary>
		public string Content { get; internal set; }

		public string AsString()
		{
			return Content;
		}

		/// <summary>
		/// Internal constructor: code outside this assembly can receive these documents but cannot
		/// create them.
		/// </summary>
		internal XMLResponseDocument() { }

		/// <summary>
		/// Maps to a root element named EligBenefitResponse with an empty namespace. IsNullable
		/// false means a null root is not written as an xsi:nil element.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		[XmlRoot(Namespace = "", IsNullable = false)]
		public class EligBenefitResponse
		{

			private byte isEligibleField;

			private EligBenefitResponseResponse responseField;

			private EligBenefitResponsePayer payerField;

			private EligBenefitResponseProvider providerField;

			private EligBenefitResponseSubscriber subscriberField;

			/// <summary>
			/// Bound to the lowercase element isEligible. As a byte it accepts only 0–255, so any
			/// other text makes deserialization fail.
			/// </summary>
			[XmlElement("isEligible")]
			public byte IsEligible
			{
				get
				{
					return this.isEligibleField;
				}
				set
				{
					this.isEligibleField = value;
				}
			}

			/// <summary>
			/// Bound to a child element named Response, which holds the reply's error code and
			/// message.
			/// </summary>
			public EligBenefitResponseResponse Response
			{
				get
				{
					return this.responseField;
				}
				set
				{
					this.responseField = value;
				}
			}

			public EligBenefitResponsePayer Payer
			{
				get
				{
					return this.payerField;
				}
				set
				{
					this.payerField = value;
				}
			}

			public EligBenefitResponseProvider Provider
			{
				get
				{
					return this.providerField;
				}
				set
				{
					this.providerField = value;
				}
			}

			public EligBenefitResponseSubscriber Subscriber
			{
				get
				{
					return this.subscriberField;
				}
				set
				{
					this.subscriberField = value;
				}
			}
		}

		/// <summary>
		/// Error block. ErrorCode is a byte, so a code above 255 or non-numeric text makes
		/// deserialization fail, while ErrorMsg is kept as text.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponseResponse
		{

			private byte errorCodeField;

			private string errorMsgField;

			public byte ErrorCode
			{
				get
				{
					return this.errorCodeField;
				}
				set
				{
					this.errorCodeField = value;
				}
			}

			public string ErrorMsg
			{
				get
				{
					return this.errorMsgField;
				}
				set
				{
					this.errorMsgField = value;
				}
			}
		}

		/// <summary>
		/// Code and Contact are unsigned 32- and 64-bit numbers. Leading zeros are dropped, and
		/// negative, non-numeric or overflowing text makes deserialization fail.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponsePayer
		{

			private string nameField;

			private uint codeField;

			private ulong contactField;

			public string Name
			{
				get
				{
					return this.nameField;
				}
				set
				{
					this.nameField = value;
				}
			}

			public uint Code
			{
				get
				{
					return this.codeField;
				}
				set
				{
					this.codeField = value;
				}
			}

			public ulong Contact
			{
				get
				{
					return this.contactField;
				}
				set
				{
					this.contactField = value;
				}
			}
		}

		/// <summary>
		/// Code is typed object, so its content is not mapped to a typed class. Name is split into
		/// Last and First.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponseProvider
		{

			private EligBenefitResponseProviderName nameField;

			private object codeField;

			public EligBenefitResponseProviderName Name
			{
				get
				{
					return this.nameField;
				}
				set
				{
					this.nameField = value;
				}
			}

			public object Code
			{
				get
				{
					return this.codeField;
				}
				set
				{
					this.codeField = value;
				}
			}
		}

		/// <summary>
		/// Has the same two string properties as EligBenefitResponseSubscriberName, but it is a
		/// separate type, so the two are not interchangeable.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponseProviderName
		{

			private string lastField;

			private string firstField;

			public string Last
			{
				get
				{
					return this.lastField;
				}
				set
				{
					this.lastField = value;
				}
			}

			public string First
			{
				get
				{
					return this.firstField;
				}
				set
				{
					this.firstField = value;
				}
			}
		}

		/// <summary>
		/// Gender and DOB stay plain strings with no enum or date parsing, so any text is kept as
		/// received. Address is typed object, like the provider Code.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponseSubscriber
		{

			private EligBenefitResponseSubscriberName nameField;

			private object addressField;

			private string genderField;

			private string dOBField;

			private EligBenefitResponseSubscriberPlan planField;

			public EligBenefitResponseSubscriberName Name
			{
				get
				{
					return this.nameField;
				}
				set
				{
					this.nameField = value;
				}
			}

			public object Address
			{
				get
				{
					return this.addressField;
				}
				set
				{
					this.addressField = value;
				}
			}

			public string Gender
			{
				get
				{
					return this.genderField;
				}
				set
				{
					this.genderField = value;
				}
			}

			public string DOB
			{
				get
				{
					return this.dOBField;
				}
				set
				{
					this.dOBField = value;
				}
			}

			public EligBenefitResponseSubscriberPlan Plan
			{
				get
				{
					return this.planField;
				}
				set
				{
					this.planField = value;
				}
			}
		}

		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponseSubscriberName
		{

			private string lastField;

			private string firstField;

			public string Last
			{
				get
				{
					return this.lastField;
				}
				set
				{
					this.lastField = value;
				}
			}

			public string First
			{
				get
				{
					return this.firstField;
				}
				set
				{
					this.firstField = value;
				}
			}
		}

		/// <summary>
		/// GroupNum and SubscriberID are strings, so leading zeros and letters are kept, which
		/// numeric types would reject.
		/// </summary>
		[Serializable()]
		[DesignerCategory("code")]
		[XmlType(AnonymousType = true)]
		public class EligBenefitResponseSubscriberPlan
		{

			private string groupNumField;

			private string subscriberIDField;

			public string GroupNum
			{
				get
				{
					return this.groupNumField;
				}
				set
				{
					this.groupNumField = value;
				}
			}

			public string SubscriberID
			{
				get
				{
					return this.subscriberIDField;
				}
				set
				{
					this.subscriberIDField = value;
				}
			}
		}
	}
}
