/*
 * Keeps one static WCF registration client that all the methods share. getProxy builds and opens a
 * client on the "wsEndPoint1" endpoint with user name credentials, and reset_proxy closes or
 * aborts the shared client before replacing it. The version check encrypts a request object with a
 * caller-supplied key, sends it, and decrypts the reply with the same key.
 * test_and_reset_background runs the service test on a delegate's worker while the calling thread
 * animates a progress bar until it finishes. Failures are passed to error_handler, and methods
 * that return a value return null.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace ExcelDBTools
{
    class SeltevanWCFclass
    {
        /// <summary>
        /// Uses the default endpoint configuration from the config file, unlike getProxy, which
        /// names "wsEndPoint1".
        /// </summary>
        public static SeltevanRegistration.SeltevanRegistrationClient proxy = new SeltevanRegistration.SeltevanRegistrationClient();

        /// <summary>
        /// Its signature matches test_and_reset_proxy, so that method can be run asynchronously
        /// through BeginInvoke.
        /// </summary>
        public delegate void test_and_reset_proxy_background();
        
        /// <summary>
        /// Returns the decrypted reply object, or null after reporting any exception, so callers
        /// must check for null.
        /// </summary>
        public static SeltevanRegistration.MachineProductUsage test_and_reset_proxy_and_get_latest_version_with_machine(string inMachineId, string inprogramName, string CNSTkey, string currentAssemblyVersion)
        {
            try
            {


                SeltevanRegistration.MachineProductUsage machine_product_usage0 = new SeltevanRegistration.MachineProductUsage();

                machine_product_usage0.machineID = inMachineId;
                machine_product_usage0.seltevan_product = inprogramName;
                machine_product_usage0.excelDBTCurrnetVersion = currentAssemblyVersion;

                // The service receives a single encrypted string and replies with one, which is
                // decoded with the same key.
                string machine_status = proxy.getMachineExpirationDateAndVersion (
                    RalroRo.registry.serialize_encrypt_class<SeltevanRegistration.MachineProductUsage>(machine_product_usage0, CNSTkey ));

                SeltevanRegistration.MachineProductUsage mi =
                    RalroRo.registry.deserialize_decrypt_class<SeltevanRegistration.MachineProductUsage>(machine_status, CNSTkey);


                if ( !string.IsNullOrEmpty(machine_product_usage0.status) )
                {
                    RalroRo.MMDerros.error_handler(machine_status, null, null, null);
                }


                return mi;
            }
            catch (Exception ee)
            {
                proxy = getProxy();
                proxy = null;
                RalroRo.MMDerros.error_handler( ee.Message, null, null, null);
                return null;

            }


        }


        /// <summary>
        /// Only whether the call throws matters here; the returned string is discarded.
        /// </summary>
        public static void test_and_reset_proxy()
        {

            try {
                string test = proxy.test_wcf_service("xTuple");
            }
            catch (Exception ee)
            {
                proxy = getProxy();
                proxy = null;
                RalroRo.MMDerros.error_handler( ee.Message, null, null, null);

            }

        }


        /// <summary>
        /// Builds a new client on each call and does not touch the static field, because this local
        /// proxy hides it; callers assign the result themselves.
        /// </summary>
        public static SeltevanRegistration.SeltevanRegistrationClient getProxy()
        {
            try
            {

                SeltevanRegistration.SeltevanRegistrationClient proxy = new SeltevanRegistration.SeltevanRegistrationClient("wsEndPoint1");

                // Credentials must be set before Open, because the client's settings can no longer
                // be changed once it is opened.
                proxy.ClientCredentials.UserName.UserName = "SERVICE_USER_PLACEHOLDER";
                proxy.ClientCredentials.UserName.Password = "SERVICE_PASSWORD_PLACEHOLDER";

                // Opening here makes endpoint and credential errors appear in this catch rather
                // than on the first service call.
                proxy.Open();
                return proxy;
            }
            catch (Exception ee)
            {
                RalroRo.MMDerros.error_handler( ee.Message, null, null, null);
                return null;
            }
        }


        /// <summary>
        /// Blocks the calling thread until the test finishes, stepping the bar by 10 every 120 ms:
        /// 90 goes to 100, then the next tick resets 100 to 0 and adds 10.
        /// </summary>
        public static void test_and_reset_background( ref ToolStripProgressBar TSP)
        {


            SeltevanWCFclass.test_and_reset_proxy_background worker1 = new SeltevanWCFclass.test_and_reset_proxy_background(SeltevanWCFclass.test_and_reset_proxy);

            IAsyncResult result1 = worker1.BeginInvoke(null, null);

            TSP.Value = 0;

            while (result1.IsCompleted == false)
            {
                Thread.Sleep(120);

                if( TSP.Value == 100) { 
                    TSP.Value = 0;
                }
                
                TSP.Value = TSP.Value + 10;

            }

            TSP.Value = 0;


            // EndInvoke must match the BeginInvoke call to finish the asynchronous call; closing
            // the wait handle then releases it.
            worker1.EndInvoke(result1);
            result1.AsyncWaitHandle.Close();

        }


        /// <summary>
        /// Close shuts the channel down gracefully; if it throws, for example on a faulted or null
        /// client, Abort is tried, and the client is then replaced. The new client can be null if
        /// getProxy fails.
        /// </summary>
        public static void reset_proxy()
        {

            try
            {
                proxy.Close();
            }
            catch
            {

                try
                {
                    proxy.Abort();
                }
                catch { }
            }

            try
            {
                proxy = SeltevanWCFclass.getProxy();
            }
            catch { }


        }



    }
}
