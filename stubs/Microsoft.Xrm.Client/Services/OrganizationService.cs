// Stand-in for the CRM client library's organisation service: it reads the organisation from the data file
// named by the connection (<organization version> holding systemuser and other records as elements, one XML
// attribute per field; a value equal to a record's id is a reference to that record).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace Microsoft.Xrm.Client.Services
{
	public class OrganizationService : IDisposable
	{
		private CrmConnection m_connection;
		private XElement m_organization;

		public OrganizationService(CrmConnection connection)
		{
			m_connection = connection;
			m_organization = XElement.Load(connection.ServiceUri.AbsoluteUri);
		}

		/// <summary>Answers WhoAmI (the connection's user) and RetrieveVersion.</summary>
		public OrganizationResponse Execute(OrganizationRequest request)
		{
			OrganizationResponse response;
			if (request is WhoAmIRequest)
			{
				XElement user = m_organization.Elements("systemuser").FirstOrDefault(u =>
					(string)u.Attribute("domainname") == m_connection.Username && (string)u.Attribute("password") == m_connection.Password);
				if (user == null)
					throw new InvalidOperationException("Login failed for " + m_connection.Username);
				response = new WhoAmIResponse();
				response["UserId"] = (Guid)user.Attribute("id");
			}
			else if (request is RetrieveVersionRequest)
			{
				response = new RetrieveVersionResponse();
				response["Version"] = (string)m_organization.Attribute("version");
			}
			else
				throw new NotSupportedException(request.RequestName);
			return response;
		}

		/// <summary>Runs a fetch query: the entity's records, the listed attributes, in the given order.</summary>
		public EntityCollection RetrieveMultiple(QueryBase query)
		{
			XElement fetch = XElement.Parse(((FetchExpression)query).Query).Element("entity");
			string entityName = (string)fetch.Attribute("name");
			IEnumerable<XElement> records = m_organization.Elements(entityName);
			XElement order = fetch.Element("order");
			if (order != null)
			{
				string orderBy = (string)order.Attribute("attribute");
				records = (bool?)order.Attribute("descending") == true
					? records.OrderByDescending(r => (string)r.Attribute(orderBy))
					: records.OrderBy(r => (string)r.Attribute(orderBy));
			}

			EntityCollection collection = new EntityCollection { EntityName = entityName };
			foreach (XElement record in records)
			{
				Entity entity = new Entity(entityName, (Guid)record.Attribute("id"));
				foreach (XElement attribute in fetch.Elements("attribute"))
				{
					XAttribute value = record.Attribute((string)attribute.Attribute("name"));
					if (value != null)
						entity[value.Name.LocalName] = GetValue(value.Value);
				}
				collection.Entities.Add(entity);
			}
			return collection;
		}

		private object GetValue(string value)
		{
			XElement target = m_organization.Elements().FirstOrDefault(r => (string)r.Attribute("id") == value);
			if (target == null)
				return value;
			return new EntityReference(target.Name.LocalName, (Guid)target.Attribute("id")) { Name = (string)target.Attribute("fullname") };
		}

		public void Dispose()
		{
		}
	}
}
