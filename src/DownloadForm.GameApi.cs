/*
 * Sends game-control requests to a fixed HTTP server and shows the reply. Each click handler
 * builds a JSON body from the form's text boxes with Newtonsoft.Json where one is needed and
 * creates its own HttpClient with Expect: 100-continue turned off. It then blocks the UI thread on
 * the request and on reading the body, and writes the body text into txtResponse. Any exception
 * along the way shows the word timeout instead. The handlers share no state beyond the form
 * controls, so they can be clicked in any order.
 */
namespace IxreNo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class DownloadForm : Form, IStatusListener
    {
        private void btnStartStopGame_Click(object sender, EventArgs e)
        {

            // An empty dictionary serializes to {}, so this POST to the game path carries an empty
            // JSON object.
            Dictionary<string, object> dict = new Dictionary<string, object>();

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(dict);

            var client = new System.Net.Http.HttpClient();
            //https://stackoverflow.com/questions/46535248/c-sharp-httpcontent-content-type-application-json-not-working
            //Ths server rejects HttpClient.PostAsync() since it initiall informs the server of Expect-100 Ref #32610703 and #36883281, we have to overrride this feature of it
            client.DefaultRequestHeaders.ExpectContinue = false;

            try
            {
                var stringContent = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
                var async_response = client.PostAsync("http://192.168.4.1:8899/game", stringContent);
                // Wait blocks the UI thread until the response arrives; a failed request surfaces
                // as an AggregateException, which is caught below.
                async_response.Wait();            
                var async_respText = async_response.Result.Content.ReadAsStringAsync();
                async_respText.Wait();
                string respText = async_respText.Result;
                
                // The body is shown whatever the HTTP status, since PostAsync does not throw on an
                // error status.
                this.txtResponse.Text = respText;
            }
            catch (Exception ex)
            {
                // Every exception type, including refused connections, is reported with this same
                // text.
                this.txtResponse.Text = "timeout";
            }
        }

        private void btnStopGame_Click(object sender, EventArgs e)
        {

            Dictionary<string, object> dict = new Dictionary<string, object>();
            // A blank game ID ends the click with no request and no change to txtResponse.
            if(this.txtGameId.Text.Trim() == "")
            {return;}

            Dictionary<string, object> inside_dict = new Dictionary<string, object>();
            // Gives a body such as {"GameId":"7"} for an ID of 7 typed with spaces around it.
            inside_dict["GameId"] = this.txtGameId.Text.Trim();

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(inside_dict);

            var client = new System.Net.Http.HttpClient();
            //https://stackoverflow.com/questions/46535248/c-sharp-httpcontent-content-type-application-json-not-working
            //Ths server rejects HttpClient.PostAsync() since it initiall informs the server of Expect-100 Ref #32610703 and #36883281, we have to overrride this feature of it
            client.DefaultRequestHeaders.ExpectContinue = false;

            var stringContent = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
            // Built as a request message because HttpClient.DeleteAsync takes no content, and this
            // DELETE must carry the JSON body.
            var httpReq = new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod("DELETE"), "http://192.168.4.1:8899/game");
            httpReq.Content = stringContent;   
            try
            {             
                var async_response = client.SendAsync(httpReq);
                async_response.Wait();

                var async_respText = async_response.Result.Content.ReadAsStringAsync();
                async_respText.Wait();
                string respText = async_respText.Result;

                this.txtResponse.Text = respText;
            }
            catch (Exception ex)
            {
                this.txtResponse.Text = "timeout";
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // All three fields must be non-blank, or the click sends nothing.
            if(this.txtGameId.Text.Trim() == "" || this.txtScore.Text.Trim() == "" || this.txtValue.Text.Trim() == "")
            {return;}
            Dictionary<string, object> inside2_dict = new Dictionary<string, object>();
            // The key and value are taken trimmed, as checked above, and sent as strings, so the
            // server receives "3", not 3.
            inside2_dict[this.txtScore.Text.Trim()] = this.txtValue.Text.Trim();
            dict["GameId"] = this.txtGameId.Text.Trim();
            // With ID 7, score key home and value 3, the body is
            // {"GameId":"7","Scores":{"home":"3"}}.
            dict["Scores"] = inside2_dict;
            
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(dict);



            var client = new System.Net.Http.HttpClient();
            //https://stackoverflow.com/questions/46535248/c-sharp-httpcontent-content-type-application-json-not-working
            //Ths server rejects HttpClient.PostAsync() since it initiall informs the server of Expect-100 Ref #32610703 and #36883281, we have to overrride this feature of it
            client.DefaultRequestHeaders.ExpectContinue = false;

            var stringContent = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
            // HttpClient has no PATCH shortcut here, so this request goes through SendAsync like
            // the DELETE.
            var httpReq = new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod("PATCH"), "http://192.168.4.1:8899/score");
            httpReq.Content = stringContent;   
            try
            {             
                var async_response = client.SendAsync(httpReq);
                async_response.Wait();

                var async_respText = async_response.Result.Content.ReadAsStringAsync();
                async_respText.Wait();
                string respText = async_respText.Result;

                this.txtResponse.Text = respText;
            }
            catch (Exception ex)
            {
                this.txtResponse.Text = "timeout";
            }
        }

        private void btnSetTime_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Dictionary<string, object> time_dict = new Dictionary<string, object>();
            Dictionary<string, object> inside_time_dict = new Dictionary<string, object>();

            
            // The inner dictionary is linked before its entries are set; this works because it is
            // held by reference and only serialized later.
            time_dict["Game"] = inside_time_dict;    
            inside_time_dict["Time"] = this.txtTime.Text;
            // Unlike the text fields, Running is a bool and serializes as JSON true or false, e.g.
            // {"GameId":"7","Times":{"Game":{"Time":"12:00","Running":true}}}.
            inside_time_dict["Running"] = this.cbxRunning.Checked;

            // There is no blank check here: the text is sent untrimmed, even when empty.
            dict["GameId"] = this.txtGameId.Text;
            dict["Times"] = time_dict; 
            
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(dict);

            var client = new System.Net.Http.HttpClient();
            //https://stackoverflow.com/questions/46535248/c-sharp-httpcontent-content-type-application-json-not-working
            //Ths server rejects HttpClient.PostAsync() since it initiall informs the server of Expect-100 Ref #32610703 and #36883281, we have to overrride this feature of it
            client.DefaultRequestHeaders.ExpectContinue = false;

            var stringContent = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
            var httpReq = new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod("POST"), "http://192.168.4.1:8899/time");
            httpReq.Content = stringContent;   
            try
            {             
                var async_response = client.SendAsync(httpReq);
                // This wait and the others without a limit are bounded only by the HttpClient
                // timeout, which is 100 seconds by default.
                async_response.Wait();

                var async_respText = async_response.Result.Content.ReadAsStringAsync();
                async_respText.Wait();
                string respText = async_respText.Result;

                this.txtResponse.Text = respText;
            }
            catch (Exception ex)
            {
                this.txtResponse.Text = "timeout";
            }
        }

        private void btnGetScores_Click(object sender, EventArgs e)
        {
            var client = new System.Net.Http.HttpClient();
            //https://stackoverflow.com/questions/46535248/c-sharp-httpcontent-content-type-application-json-not-working
            //Ths server rejects HttpClient.PostAsync() since it initiall informs the server of Expect-100 Ref #32610703 and #36883281, we have to overrride this feature of it
            client.DefaultRequestHeaders.ExpectContinue = false;
     
            try
            {             
                // A plain GET of the score path with no body.
                var async_response = client.GetAsync("http://192.168.4.1:8899/score");
                async_response.Wait();

                var async_respText = async_response.Result.Content.ReadAsStringAsync();
                async_respText.Wait();
                string respText = async_respText.Result;

                this.txtResponse.Text = respText;
            }
            catch (Exception ex)
            {
                this.txtResponse.Text = "timeout";
            }
        }

        private void btnAPINetwork_Click(object sender, EventArgs e)
        {
            var client = new System.Net.Http.HttpClient();
            //https://stackoverflow.com/questions/46535248/c-sharp-httpcontent-content-type-application-json-not-working
            //Ths server rejects HttpClient.PostAsync() since it initiall informs the server of Expect-100 Ref #32610703 and #36883281, we have to overrride this feature of it
            client.DefaultRequestHeaders.ExpectContinue = false;
     
            try
            {             
                var async_response = client.GetAsync("http://192.168.4.1:8899/network");
                // Only this request has its own one-second limit. The thrown TimeoutException
                // lands in the catch below, and the body read after it still waits without a
                // limit.
                if (!async_response.Wait(1000))
                {
                    throw new TimeoutException();
                }

                var async_respText = async_response.Result.Content.ReadAsStringAsync();
                async_respText.Wait();
                string respText = async_respText.Result;

                this.txtResponse.Text = respText;
            }
            catch (Exception ex)
            {
                this.txtResponse.Text = "timeout";
            }
        }
    }
}
