/*
 * Scans every record of a CRM credit card entity, page by page, for card numbers stored as plain
 * digits. If any are found, it emails a report through Mandrill naming the users who last modified
 * those records. The CRM URL, credentials, Mandrill key, sender and recipients all come from the
 * app config. Main prints the app version and Mandrill reputation, opens the CRM service, counts
 * the hits, and then either sends one message or prints that nothing was found.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Client;
using Microsoft.Xrm.Client.Services;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using System.Numerics;
using Mandrill;
using User = Mandrill.UserInfo;

namespace ConsoleApplication2
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine(ConfigurationManager.AppSettings["appVersion"]);

            OrganizationService orgService;
            Guid userId;
            // The three settings are joined into one semicolon-separated connection string, which
            // CrmConnection.Parse splits back into its fields.
            CrmConnection connection = CrmConnection.Parse("Url=" + ConfigurationManager.AppSettings["crmURL"] +
                "; Username=" + ConfigurationManager.AppSettings["crmUsername"] +
                "; Password=" + ConfigurationManager.AppSettings["crmPassword"] + ";");

            MandrillApi mandrill = new MandrillApi(
	                ConfigurationManager.AppSettings["mandrillKey"]
	                , suppressWrap: true
	                );

            
            Console.WriteLine(connection.ServiceUri);
            Console.WriteLine("Mandrill Info");
            // This is a live Mandrill call made before any CRM work, so if it throws, the program
            // ends before the audit runs.
            User userInfo = mandrill.UserInfo();
            Console.WriteLine(userInfo.reputation);

            Console.WriteLine("--------------------------------");

            using (orgService = new OrganizationService(connection))
            {
                userId = ((WhoAmIResponse)orgService.Execute(new WhoAmIRequest())).UserId;

                RetrieveVersionRequest versionRequest = new RetrieveVersionRequest();
                RetrieveVersionResponse versionResponse = (RetrieveVersionResponse)orgService.Execute(versionRequest);
                Console.WriteLine("Microsoft Dynamics CRM version {0}.", versionResponse.Version);

                // The query has no page attribute of its own; the loop below adds one to the
                // opening fetch tag on each pass.
                string unsecuredCCQuery =
                    "<fetch version=\"1.0\" output-format=\"xml-platform\" mapping=\"logical\" distinct=\"false\">" +
                    "<entity name=\"softcom_creditcards\">" +
                    "<attribute name=\"softcom_name\" />" +
                     "<attribute name=\"tri_creditcardnumber\" />"+
                     "<attribute name=\"modifiedby\" />" +
                    "<order attribute=\"softcom_name\" descending=\"false\" />" +
                    "</entity></fetch>";

                EntityCollection collection;
                Int32 pageNumber = 1;
                Int32 numErrors=0;
                HashSet<string> badAddresses = new HashSet<string>();
                BigInteger num;
                do
                {
                // Replace puts the page number right after "<fetch ", so pass 2 sends <fetch
                // page="2" version=...>, and the loop stops once the server reports no more
                // records.
                collection = orgService.RetrieveMultiple(new FetchExpression(
                    unsecuredCCQuery.Replace("<fetch ", "<fetch page=\"" + pageNumber + "\" ")));
                foreach (var c in collection.Entities)
                {
                    string ccnum = c.GetAttributeValue<string>("tri_creditcardnumber");
                    string cardname = c.GetAttributeValue<string>("softcom_name");
                    string name = c.GetAttributeValue<EntityReference>("modifiedby").Name;
                    // A record counts when the card number field parses wholly as an integer, or
                    // when the name field does and is longer than ten characters. For example,
                    // "4111111111111111" as the number counts, but "12345" as the name is too
                    // short.
                    if (BigInteger.TryParse(ccnum, out num) || (BigInteger.TryParse(cardname, out num) && cardname.Length > 10)){
                        // The set keeps each modifier's name once, while numErrors counts every
                        // matching record.
                        badAddresses.Add(name);
                        numErrors++;
                    }

                }
                pageNumber++;
                } while (collection.MoreRecords);
                if (numErrors > 0) {
                    List<EmailAddress> to = new List<EmailAddress>();
                    string body = "There are " + numErrors + " credit cards which need to be secured in the CRM Online database.\n";
                    body += "\n";
                    body += "The following agents last modified the incorrect entries: \n\n";

                    foreach(String s in badAddresses){
                        body += s + "\n";
                    }

                    body += "\n\n";

                    // DateTime.Now gives the machine's local time, not UTC.
                    body = body + "Report Generated at " + DateTime.Now;

                    List<string> receivers = new List<string>(ConfigurationManager.AppSettings["toEmails"].Split(';'));

                    foreach (string a in receivers)
                    {
                        to.Add(new EmailAddress { email = a, name = "" });

                    }

                    // All recipients go in the to list of a single message, and the body is sent
                    // as plain text.
                    List<EmailResult> result = mandrill.SendMessage(new EmailMessage
                    {
                        to = to,
                        from_email = ConfigurationManager.AppSettings["fromEmail"],
                        subject = "CRM Online Database Audit",
                        text = body,
                    });
                }
                else
                {
                    Console.WriteLine("No issues found - not emailing");
                }
            }
        }
    }
}
