using System;

namespace net.beltero.bsl.collector.webclient.Argos {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://table.db.webservice.qms.beltero.net/xsd")]
    public class content_result_ws {
        private string apm_interlock_datasField;
        private string content_keyField;
        private string http_datasField;
        private string http_response_headersField;
        private string ipField;
        private string pkt_datasField;
        private string refererField;
        private string sub_urlField;
        private string time_valsField;
        private string urlField;
        private string yn_flagsField;
        private string ipv6Field;

        public content_result_ws() {
        }

        public content_result_ws(int page_no, int content_idx, string collect_url, string refefer, string host_ip, string request_object, int content_interval, int total_time, int process_time, int dns_time, int socket_connect_time, int request_time, int first_byte_time, int content_download_time, int blocked_time, string redirect_yn, string sock_reuse_yn, string dns_reuse_yn, int response_code, string content_type, string content_type2, int in_bytes, int out_bytes, int content_bytes, string server, string etag, string cache_control, string age, string via, string expires, short gzip) {
            content_key = page_no + "|" + content_idx;
            url = convertControlCharacter(collect_url);
            referer = convertControlCharacter(refefer);
            ip = convertControlCharacter(host_ip);
            sub_url = convertControlCharacter(request_object);
            time_vals = content_interval + "|" + total_time + "|" + process_time + "|" + dns_time + "|"
                    + socket_connect_time + "|" + request_time + "|" + first_byte_time
                    + "|" + content_download_time + "|" + blocked_time;
            yn_flags = redirect_yn + "|" + sock_reuse_yn + "|" + dns_reuse_yn;
            http_datas = response_code + "|" + convertControlCharacter(content_type) + "|" + convertControlCharacter(content_type2) + "|" + in_bytes + "|" + out_bytes + "|" + content_bytes;
            server = convertControlCharacter(server);
            etag = convertControlCharacter(etag);
            cache_control = convertControlCharacter(cache_control);
            via = convertControlCharacter(via);
            expires = convertControlCharacter(expires);
            http_response_headers = server + "|" + etag + "|" + cache_control + "|" + age + "|" + via + "|" + expires + "|" + gzip;
        }

        private string convertControlCharacter(string text) {
            if (text == null)
                return null;
            for (int i = 0; i < text.Length; i++) {
                if (text[i] < 31 && text[i] >= 1) {
                    text = text.Replace(text[i], '_');
                }
            }
            text = text.Replace("'", "%27");
            return text;
        }

        public content_result_ws(ResultRecord r) {
            content_key = r.page_no + "|" + r.content_idx;
            url = convertControlCharacter(r.collect_url);
            ip = r.host_ip;
            sub_url = convertControlCharacter(r.request_object);
            referer = convertControlCharacter(r.referer);
            time_vals = (r.collect_interval == -1 ? "0" : r.collect_interval.ToString()) + "|"
                + (r.total_time == -1 ? "0" : r.total_time.ToString()) + "|"
                + (r.process_time == -1 ? "0" : r.process_time.ToString()) + "|"
                + (r.dns_time == -1 ? "0" : r.dns_time.ToString()) + "|"
                + (r.socket_connect_time == -1 ? "0" : r.socket_connect_time.ToString()) + "|"
                + (r.request_time == -1 ? "0" : r.request_time.ToString()) + "|"
                + (r.first_byte_time == -1 ? "0" : r.first_byte_time.ToString()) + "|"
                + (r.content_download_time == -1 ? "0" : r.content_download_time.ToString()) + "|" +
                (r.gap_time == -1 ? "0" : r.gap_time.ToString()) + "|"
                + (r.blocked_time == -1 ? "0" : r.blocked_time.ToString());
            yn_flags = r.redirect_yn + "|" + r.sock_reuse_yn + "|" + r.dns_reuse_yn + "|"
             + r.https_yn + "|" + r.method_type + "|" + r.protocol_type;
            http_datas = (r.response_code == -1 ? "0" : r.response_code.ToString()) + "|"
                + convertControlCharacter(r.content_type) + "|" + convertControlCharacter(r.content_type2) + "|"
                + (r.in_bytes == -1 ? "0" : r.in_bytes.ToString()) + "|"
                + (r.out_bytes == -1 ? "0" : r.out_bytes.ToString()) + "|"
                + (r.content_bytes == -1 ? "0" : r.content_bytes.ToString());
            http_response_headers = convertControlCharacter(r.server) + "|" +convertControlCharacter(r.etag) + "|" + convertControlCharacter(r.cache_control) + "|"
                + r.age + "|" +convertControlCharacter(r.via) + "|" + convertControlCharacter(r.expires) + "|" + r.isGzip;

            if (!String.IsNullOrEmpty(r.JNFKey)) {
                apm_interlock_datas = r.JNFKey.Replace('_', '|');
            }
        }

        public override string ToString() {
            String str = String.Format("{0,6} ", content_key) +
            String.Format("{0,35} ", time_vals) +
            String.Format("{0,6} ", yn_flags) +
            String.Format("{0,30} ", http_datas) +
            String.Format("{0,50} ", http_response_headers) +
            String.Format("{0} ", sub_url) +
            String.Format("{0} ", apm_interlock_datas) +
            String.Format("{0} ", pkt_datas);

            return str;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string apm_interlock_datas {
            get {
                return this.apm_interlock_datasField;
            }
            set {
                this.apm_interlock_datasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string content_key {
            get {
                return this.content_keyField;
            }
            set {
                this.content_keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string http_datas {
            get {
                return this.http_datasField;
            }
            set {
                this.http_datasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string http_response_headers {
            get {
                return this.http_response_headersField;
            }
            set {
                this.http_response_headersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pkt_datas {
            get {
                return this.pkt_datasField;
            }
            set {
                this.pkt_datasField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string referer {
            get {
                return this.refererField;
            }
            set {
                this.refererField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sub_url {
            get {
                return this.sub_urlField;
            }
            set {
                this.sub_urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string time_vals {
            get {
                return this.time_valsField;
            }
            set {
                this.time_valsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string yn_flags {
            get {
                return this.yn_flagsField;
            }
            set {
                this.yn_flagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipv6 {
            get {
                return this.ipv6Field;
            }
            set {
                this.ipv6Field = value;
            }
        }
    }
}
