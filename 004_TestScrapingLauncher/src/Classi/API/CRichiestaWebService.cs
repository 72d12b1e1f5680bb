/*
 * Builds and sends HTTP requests to a service path joined to a shared base URL. Parameters and
 * headers are collected first through chainable Add methods, then one send method runs. GetAsync
 * puts the parameters in the query string. The multipart POST methods pass them through
 * getPostParameters, which loads files into memory, then GetMultipartFormData, which encodes the
 * body, and PostForm, which sends it with the headers. PostJSONAsync sends a JSON string through
 * PostAPI instead, UploadFilesToRemoteUrl is a separate static uploader, and
 * DeserializzaRispostaAPI parses a JSON reply.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using AppCaronte.Session;
using SolteDex.Classi;
using Newtonsoft.Json;


namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// One instance holds one request's settings. Parameters and headers are never cleared, so they
    /// stay in place if the same instance sends more than once.
    /// </summary>
    public class CRichiestaWebService
    {
        // costanti di servizi
        public const string C_SERVIZIO_VERIFICASERVIZIO = "/script/verifica_servizio.php";
        /// <summary>
        /// These service paths start with a slash and are joined directly after urlBase, with no
        /// separator added between them.
        /// </summary>
        public const string C_SERVIZIO_REGISTRAEVENTO = "/script/registra_evento.php";
        public const string C_SERVIZIO_LISTA_CONDOMINI = "/api/lista_condomini.php";
        public const string C_SERVIZIO_INVIO_SOGGETTI = "/api/filexml_condomini.php";
        public const string C_SERVIZIO_CHIEDI_ANAGRAFICA_CRM = "/api/dati_anagrafica.php";
        public const string C_SERVIZIO_INVIO_FILETELEMATICI = "/api/fiscali.php";
        public const string C_SERVIZIO_CREA_TICKET = "/api/crea_ticket.php";
        public const string C_SERVIZIO_GET_SERVIZI = "/api/servizi.php";
        public const string C_SERVIZIO_GET_ELENCO_FATTURE_SDI = "/api/download_dati_fatture.php";
        public const string C_SERVIZIO_DOWNLOAD_FATTURE_SDI = "/api/download_lista_fatture.php";


        /// <summary>
        /// Parameters keep their insertion order, which the query string and the form parts follow.
        /// A repeated key is accepted here, but getPostParameters throws when it adds the second
        /// copy to its dictionary.
        /// </summary>
        private List<CParametroRichiestaWebService> parametri { get; set; } = new List<CParametroRichiestaWebService>();

        /// <summary>
        /// Extra request headers. AggiungiIntestazione rejects a repeated key, and only PostForm
        /// writes these headers; GetAsync and PostAPI do not send them.
        /// </summary>
        private Dictionary<string, string> intestazioni { get; set; } = new Dictionary<string, string>();

        // costruttori
        public CRichiestaWebService(string pNomeWebService)
        {
            nomeWebService = pNomeWebService;
        }

        /// <summary>
        /// Reads and writes a value held on GestoreComunicazioni, not on this instance, so setting
        /// it through one request changes the base URL that every other request reads.
        /// </summary>
        public string urlBase { get { return GestoreComunicazioni.urlBaseCrmDalriNixLab; } set { GestoreComunicazioni.urlBaseCrmDalriNixLab = value; } }
        public string nomeWebService { get; set; }

        /// <summary>
        /// Example: with urlBase B, service S and one parameter a = "x y", the result is B + S +
        /// "?a=x+y". With no parameters, the question mark is left out.
        /// </summary>
        public string urlCompleto
        {
            get
            {
                if (string.IsNullOrEmpty(getQueryString()))
                {
                    return urlBase + nomeWebService;
                }
                else
                {
                    return urlBase + nomeWebService + "?" + getQueryString();
                }
            }
        }

        /// <summary>
        /// Reads the whole file into memory and returns it as Base64 text. A missing path makes
        /// File.ReadAllBytes throw.
        /// </summary>
        public string ConvertiFileBase64(string pFileCompletoDiPath)
        {

            return Convert.ToBase64String(File.ReadAllBytes(pFileCompletoDiPath));
        }

        /// <summary>
        /// Builds the query through the collection returned by ParseQueryString, whose ToString
        /// URL-encodes keys and values. Only string values are carried over; any other value is
        /// added as null.
        /// </summary>
        private string getQueryString()
        {
            var aQueryString = HttpUtility.ParseQueryString(string.Empty);
            foreach (CParametroRichiestaWebService aParametro in parametri)
            {
                aQueryString.Add(aParametro.chiave, aParametro.valore as string);
            }

            return aQueryString.ToString();
        }

        /// <summary>
        /// Adds a parameter and returns this instance so calls can be chained. An exception from
        /// the parameter constructor is rethrown as a plain Exception that carries only its
        /// message.
        /// </summary>
        public CRichiestaWebService AggiungiParametro(string pChiave, string pValore, TipoParametroEnum pTipo = TipoParametroEnum.normale)
        {
            try
            {
                var aNuovoParametro = new CParametroRichiestaWebService(pChiave, pValore, pTipo);

                parametri.Add(aNuovoParametro);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Errore imprevisto in AggiungiParametro: {0}", e.Message));
            }

            return this;
        }

        /// <summary>
        /// Chainable like AggiungiParametro. Adding a key that is already present makes
        /// Dictionary.Add throw, and this surfaces as an Exception with the original message.
        /// </summary>
        public CRichiestaWebService AggiungiIntestazione(string pChiave, string pValore)
        {
            try
            {
                intestazioni.Add(pChiave, pValore);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Errore imprevisto in AggiungiIntestazione: {0}", e.Message));
            }

            return this;
        }

        /// <summary>
        /// Stores a list of file paths as a fileArray parameter. getPostParameters opens each path
        /// in the parameter's files list when a POST body is built, so the files must exist at that
        /// moment.
        /// </summary>
        public CRichiestaWebService AggiungiParametroListaFiles(string pChiave, List<string> pValore)
        {
            try
            {

                var aNuovoParametro = new CParametroRichiestaWebService(pChiave, pValore, TipoParametroEnum.fileArray);

                parametri.Add(aNuovoParametro);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Errore imprevisto in AggiungiParametro: {0}", e.Message));
            }

            return this;
        }





        public void MostraParametri()
        {
            var aStringaMessaggio = "";
            foreach (var aParametro in parametri)
            {
                aStringaMessaggio += aParametro.chiave + ":" + aParametro.valore?.ToString() + Environment.NewLine;
            }
        }

        /// <summary>
        /// Sends a GET to urlCompleto and returns the body as decoded by StreamReader; gzip and
        /// deflate replies are decompressed automatically. Any failure, including an HTTP error
        /// status, shows a message box and returns an empty string.
        /// </summary>
        public async System.Threading.Tasks.Task<string> GetAsync()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(urlCompleto);
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            try
            {
                WebResponse response = await request.GetResponseAsync();

                using (HttpWebResponse httpResponse = (HttpWebResponse)response)
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            return await reader.ReadToEndAsync();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Si è verificato un errore imprevisto in 'HttpRequest/GetAsync' \n\rDettagli: {0}", e.Message));
                return "";
            }
        }

        /// <summary>
        /// Turns each parameter into a form value according to its tipo. normale keeps the value as
        /// it is. file reads one file. fileZippato zips one file in the temporary folder and reads
        /// the zip. fileArray reads every listed file into a List of FileParameter.
        /// </summary>
        private Dictionary<string, object> getPostParameters()
        {
            Dictionary<string, object> postParameters = new Dictionary<string, object>();

            foreach (var aParametro in parametri)
            {
                if (aParametro.tipo == TipoParametroEnum.normale)
                {
                    postParameters.Add(aParametro.chiave, aParametro.valore);
                }
                else if (aParametro.tipo == TipoParametroEnum.fileZippato)
                {
                    //comprimo il file
                    string aNomeFileCompresso = Path.Combine(CUtility.GetPercorsoTemporaneo(), "richiestaHelp_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip");
                    using (var fileStreamZip = new FileStream(aNomeFileCompresso, FileMode.CreateNew))
                    {
                        // leaveOpen is true, so disposing the archive writes the zip directory and
                        // leaves the file stream to the outer using. Both are closed before the
                        // zip is read back below.
                        using (var archive = new ZipArchive(fileStreamZip, ZipArchiveMode.Create, true))
                        {
                            var aNomeFileLogScrapingUtente = aParametro.valore as string;

                            var aNomeFileDaRinominare = "GecoWebScraper.log";

                            // The entry is stored under a fixed name, whatever the source file is
                            // called. The parameter value must be the full path of the file to
                            // compress.
                            archive.CreateEntryFromFile(aNomeFileLogScrapingUtente, aNomeFileDaRinominare, CompressionLevel.Fastest);
                        }
                    }

                    //invio il file ZIP
                    FileStream fs = new FileStream(aNomeFileCompresso, FileMode.Open, FileAccess.Read);
                    byte[] fileBytes = new byte[fs.Length];
                    fs.Read(fileBytes, 0, fileBytes.Length);
                    fs.Close();
                    // The zip is deleted from the temporary folder once read into memory.
                    File.Delete(aNomeFileCompresso);

                    // The part is named after the timestamped zip file, not after the source file.
                    postParameters.Add(aParametro.chiave, new FileParameter(fileBytes, Path.GetFileName(aNomeFileCompresso)));
                }
                else if (aParametro.tipo == TipoParametroEnum.file)
                {
                    FileStream fs = new FileStream(aParametro.valore as string, FileMode.Open, FileAccess.Read);
                    byte[] fileBytes = new byte[fs.Length];
                    fs.Read(fileBytes, 0, fileBytes.Length);
                    fs.Close();

                    // Only the last segment of the path is sent as the file name.
                    postParameters.Add(aParametro.chiave, new FileParameter(fileBytes, Path.GetFileName(aParametro.valore as string)));
                }
                else if (aParametro.tipo == TipoParametroEnum.fileArray)
                {
                    List<FileParameter> aListaFile = new List<FileParameter>();
                    foreach (string aNomeDelFileCompletoDiPath in aParametro.files)
                    {
                        FileStream fs = new FileStream(aNomeDelFileCompletoDiPath, FileMode.Open, FileAccess.Read);
                        byte[] fileBytes = new byte[fs.Length];
                        fs.Read(fileBytes, 0, fileBytes.Length);
                        fs.Close();

                        aListaFile.Add(new FileParameter(fileBytes, Path.GetFileName(aNomeDelFileCompletoDiPath)));
                    }

                    // Replaces the parameter's value with the loaded files, so the parameter
                    // object itself changes. The list of file contents, not the paths, goes into
                    // the form.
                    aParametro.valore = aListaFile;
                    postParameters.Add(aParametro.chiave, aParametro.valore);
                }
            }

            return postParameters;
        }

        /// <summary>
        /// Posts the parameters as multipart form data to urlBase + nomeWebService, with no query
        /// string, and returns the response body as text. Request errors, including HTTP error
        /// statuses, propagate to the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<string> PostAsync()
        {
            string postURL = urlBase + nomeWebService;
            string userAgent = "Someone";
            HttpWebResponse webResponse = await MultipartFormDataPost(postURL, userAgent);

            string aRisposta = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();

            webResponse.Close();

            return aRisposta;
        }

        /// <summary>
        /// Sends the same request as PostAsync but returns the response body as raw bytes, without
        /// decoding it to text.
        /// </summary>
        public async System.Threading.Tasks.Task<byte[]> PostAsyncBytes()
        {
            string postURL = urlBase + nomeWebService;
            string userAgent = "Someone";
            HttpWebResponse webResponse = await MultipartFormDataPost(postURL, userAgent);

            using (var responseStream = webResponse.GetResponseStream())
            using (var memoryStream = new MemoryStream())
            {
                await responseStream.CopyToAsync(memoryStream);
                webResponse.Close();
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Sends the same multipart request as PostAsync and returns its text body.
        /// </summary>
        public async System.Threading.Tasks.Task<string> PostXMLSoggettiAsync(string pPathCompletoFile)
        {
            string postURL = urlBase + nomeWebService;
            string userAgent = "Someone";
            HttpWebResponse webResponse = await MultipartFormDataPost(postURL, userAgent);

            string aRisposta = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();

            webResponse.Close();


            return aRisposta;
        }

        /// <summary>
        /// The work runs synchronously inside PostAPI, because the only await is on a task that is
        /// already complete. If PostAPI fails, it shows a message box and returns an empty string.
        /// </summary>
        public async System.Threading.Tasks.Task<string> PostJSONAsync(string datiJSON)
        {
            string postURL = urlBase + nomeWebService;
            await System.Threading.Tasks.Task.CompletedTask;

            return PostAPI(postURL, datiJSON);
        }

        /// <summary>
        /// The boundary is "----------" followed by the 32 hex digits of a new Guid, without
        /// hyphens. A fresh Guid on every call makes a clash with the body content unlikely. The
        /// whole body is built in memory before the request is opened.
        /// </summary>
        public async System.Threading.Tasks.Task<HttpWebResponse> MultipartFormDataPost(string postUrl, string userAgent)
        {
            string formDataBoundary = string.Format("----------{0:N}", Guid.NewGuid());
            string contentType = "multipart/form-data; boundary=" + formDataBoundary;

            byte[] formData = GetMultipartFormData(getPostParameters(), formDataBoundary);

            return await PostForm(postUrl, userAgent, contentType, formData);
        }

        /// <summary>
        /// ContentLength is set from the finished body before the request stream is opened. A new
        /// CookieContainer is created for each request, so no cookies carry over between calls.
        /// </summary>
        private async System.Threading.Tasks.Task<HttpWebResponse> PostForm(string postUrl, string userAgent, string contentType, byte[] formData)
        {
            var request = WebRequest.Create(postUrl) as HttpWebRequest;

            if (request == null)
            {
                throw new NullReferenceException("request is not a http request");
            }

            // Set up the request properties.
            request.Method = "POST";
            request.ContentType = contentType;
            request.UserAgent = userAgent;
            request.CookieContainer = new CookieContainer();
            request.ContentLength = formData.Length;

            //se ci sono intestazioni, le scrivo nell'header
            if (intestazioni.Count > 0)
            {
                foreach (var aCoppiaChiaveValore in intestazioni)
                {
                    request.Headers.Add(aCoppiaChiaveValore.Key, aCoppiaChiaveValore.Value);
                }
            }

            // Send the form data to the request.
            using (Stream requestStream = await request.GetRequestStreamAsync())
            {
                requestStream.Write(formData, 0, formData.Length);
                requestStream.Close();
            }

            HttpWebResponse response = null;

            // Errors from the response, HTTP error statuses included, go to the caller, which
            // reports them in its result.
            try
            {
                var aRisposta = await request.GetResponseAsync();
                response = (aRisposta as HttpWebResponse);
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }

        /// <summary>
        /// Synchronous JSON POST used by PostJSONAsync. On any failure it shows an error dialog
        /// naming urlCompleto and the exception message, then returns an empty string.
        /// </summary>
        private string PostAPI(string postUrl, string datiJSON, string userAgent = "Someone", string contentType = "application/json")
        {
            var request = WebRequest.Create(postUrl) as HttpWebRequest;

            if (request == null)
            {
                throw new NullReferenceException("request is not a http request");
            }

            // Set up the request properties.
            request.Method = "POST";
            request.ContentType = contentType;
            request.UserAgent = userAgent;
            request.CookieContainer = new CookieContainer();
            // Counts the UTF-8 bytes written below (without byte order mark), so accented letters
            // travel intact.
            request.ContentLength = encoding.GetByteCount(datiJSON);



            // UTF8Encoding(false) writes no byte order mark, which matches the length computed
            // above. Closing the writer flushes the body and ends it before GetResponse is called.
            var writeStream = new StreamWriter(request.GetRequestStream(), new UTF8Encoding(false));
            writeStream.Write(datiJSON);
            writeStream.Close();
            string result = "";

            try
            {
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                var sr = new StreamReader(response.GetResponseStream());
                result = sr.ReadToEnd();
                sr.Close();
            }
            catch (Exception ex)
            {
                CUtility.CaronteMessageBox($"Errore imprevisto in chiamata API '{urlCompleto}' errore '{ex.Message}'", "Errore API", MessageBoxButtons.OK, MessageBoxIcon.Error, -1);
            }

            return result;
        }

        /// <summary>
        /// Shared UTF-8 encoding for the multipart bodies and the JSON length count. Its GetBytes
        /// emits no byte order mark.
        /// </summary>
        private static readonly Encoding encoding = Encoding.UTF8;
        /// <summary>
        /// Writes one part per entry in dictionary order, puts CRLF between entries, and ends with
        /// a closing boundary. Example: one entry a = 1 with boundary B gives "--B", CRLF,
        /// Content-Disposition: form-data; name="a", CRLF, CRLF, "1", then CRLF, "--B--", CRLF.
        /// </summary>
        private byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            Stream formDataStream = new System.IO.MemoryStream();
            bool needsCRLF = false;

            foreach (var param in postParameters)
            {
                // Add a CRLF to allow multiple parameters to be added.
                // Skip it on the first parameter, add it to subsequent parameters.
                if (needsCRLF)
                    formDataStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));

                needsCRLF = true;

                // File parts keep their raw bytes. A missing file name falls back to the key, and
                // a missing content type falls back to application/octet-stream. getPostParameters
                // sets no content type, so its files always get application/octet-stream.
                if (param.Value is FileParameter)
                {
                    FileParameter fileToUpload = (FileParameter)param.Value;

                    // Add just the first part of this param, since we will write the file data directly to the Stream
                    string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                        boundary,
                        param.Key,
                        fileToUpload.FileName ?? param.Key,
                        fileToUpload.ContentType ?? "application/octet-stream");

                    formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetByteCount(header));

                    // Write the file data directly to the Stream, rather than serializing it to a string.
                    formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                }
                else if (param.Value is List<FileParameter>)
                {
                    // Each file in the list becomes its own part, all under the same key.
                    foreach (FileParameter fileToUpload in (List<FileParameter>)param.Value)
                    {
                        // Add just the first part of this param, since we will write the file data directly to the Stream
                        string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                            boundary,
                            param.Key,
                            fileToUpload.FileName ?? param.Key,
                            fileToUpload.ContentType ?? "application/octet-stream");

                        formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetByteCount(header));

                        // Write the file data directly to the Stream, rather than serializing it to a string.
                        formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                    }
                }
                else
                {
                    // Plain values are formatted with string.Format, so null becomes empty text
                    // and any other object is written through its ToString.
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                        boundary,
                        param.Key,
                        param.Value);

                    formDataStream.Write(encoding.GetBytes(postData), 0, encoding.GetByteCount(postData));
                }
            }

            // Add the end of the request.  Start with a newline
            string footer = "\r\n--" + boundary + "--\r\n";
            formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));

            // Dump the Stream into a byte[]
            formDataStream.Position = 0;
            byte[] formData = new byte[formDataStream.Length];
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }

        /// <summary>
        /// Holds one file's bytes with an optional name and content type. A null name or content
        /// type is replaced when the part header is written.
        /// </summary>
        public class FileParameter
        {
            public byte[] File { get; set; }
            public string FileName { get; set; }
            public string ContentType { get; set; }

            public FileParameter(byte[] file) : this(file, null) { }
            public FileParameter(byte[] file, string filename) : this(file, filename, null) { }

            public FileParameter(byte[] file, string filename, string contenttype)
            {
                File = file;
                FileName = filename;
                ContentType = contenttype;
            }
        }

        /// <summary>
        /// Static uploader that sends the optional text fields, then each file under the fixed
        /// field name allegato[], and returns the response body. The whole body is buffered in
        /// memory so that ContentLength can be set. Files are copied in chunks of 1024 bytes.
        /// </summary>
        public static string UploadFilesToRemoteUrl(string url, string[] files, NameValueCollection formFields = null)
        {
            // The boundary comes from the current tick count in hex; for example, 255 ticks would
            // give "ff" after the dashes.
            string boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.Method = "POST";
            request.KeepAlive = true;


            Stream memStream = new MemoryStream();

            // Every part, the first one included, is preceded by CRLF and then the boundary line.
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--");


            string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";

            if (formFields != null)
            {
                foreach (string key in formFields.Keys)
                {
                    string formitem = string.Format(formdataTemplate, key, formFields[key]);
                    byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                    memStream.Write(formitembytes, 0, formitembytes.Length);
                }
            }

            string headerTemplateFiles = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";

            for (int i = 0; i < files.Length; i++)
            {
                memStream.Write(boundarybytes, 0, boundarybytes.Length);
                // The filename is sent as files[i] exactly as passed, full path included.
                string header = string.Format(headerTemplateFiles, "allegato[]", files[i]);
                byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                memStream.Write(headerbytes, 0, headerbytes.Length);

                using (FileStream fileStream = new FileStream(files[i], FileMode.Open, FileAccess.Read))
                {
                    byte[] buffer = new byte[1024];

                    int bytesRead = 0;

                    while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        memStream.Write(buffer, 0, bytesRead);
                    }
                }
            }

            memStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
            request.ContentLength = memStream.Length;

            using (Stream requestStream = request.GetRequestStream())
            {
                memStream.Position = 0;
                byte[] tempBuffer = new byte[memStream.Length];
                memStream.Read(tempBuffer, 0, tempBuffer.Length);
                memStream.Close();
                requestStream.Write(tempBuffer, 0, tempBuffer.Length);
            }


            // HTTP error statuses throw from GetResponse and reach the caller uncaught.
            using (WebResponse response = request.GetResponse())
            {
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Parses a JSON reply and HTML-decodes its contents field, so entities such as &amp;amp;
        /// become &amp;. A null result is returned without decoding.
        /// </summary>
        public CRispostaJsonApiCrm DeserializzaRispostaAPI(string pStringaRisposta)
        {
            var aRispostaDeserializzata = JsonConvert.DeserializeObject<CRispostaJsonApiCrm>(pStringaRisposta);

            if (aRispostaDeserializzata != null)
            {
                aRispostaDeserializzata.contents = HttpUtility.HtmlDecode(aRispostaDeserializzata.contents);
            }

            return aRispostaDeserializzata;
        }

    }
}
