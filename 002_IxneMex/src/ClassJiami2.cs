/*
 * Signs an XML invoice or event document with an enveloped XAdES signature, using a
 * password-protected certificate. The public instance methods read the input file, call jiami2 or
 * jiami2eventos, and write the signed bytes to xml/{iudx}/{iudx}.xml under the current directory.
 * Each static signing method first finds the target element. It builds a ds:KeyInfo element and a
 * xades:QualifyingProperties element outside the document and registers them with
 * SignedXmlWithIdHelper so that their references can be digested. SignedXml then computes the
 * digests, the method re-signs a ds-prefixed copy of SignedInfo itself, and it assembles the final
 * ds:Signature inside the target element. Certificate bytes are cached in the shared static
 * ClassEfatura.cerBytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Security.Cryptography.Xml;

namespace IxneMex
{
    class ClassJiami2
    {
        /// <summary>
        /// Signs the file at pathxml as an invoice, whose signed element is cv:Dfe, and overwrites
        /// xml/{iudx}/{iudx}.xml with the result; for example, iudx "A1" writes to xml/A1/A1.xml
        /// under the working directory.
        /// </summary>
        public void jiamiXin(string password, string pathCer, string pathxml, string iudx)
        {
            // 读取证书

            if (ClassEfatura.LoadCertificate() == "")
            {
                // Runs only when ClassEfatura.LoadCertificate returns an empty string, and asks
                // ClassUpload to reload the certificate from ClassEfatura.cerpath before signing.
                ClassUpload classUpload = new ClassUpload();
                classUpload.reloadCer(ClassEfatura.cerpath);
            }

            byte[] xmldata = File.ReadAllBytes(pathxml);

            // The certificate path is built here but only read by jiami2 while
            // ClassEfatura.cerBytes is still null; after the first load, the cached bytes are used
            // whatever pathCer is.
            string certPath = Directory.GetCurrentDirectory() + "/cer/" + pathCer + " ";


            byte[] signedXml = jiami2(xmldata, certPath, password);

            string strFilePath = Directory.GetCurrentDirectory() + "/xml/" + iudx + "/" + iudx + ".xml";

            // File.WriteAllBytes replaces any existing file and throws if the xml/{iudx} folder
            // does not exist.
            File.WriteAllBytes(strFilePath, signedXml);



        }

        /// <summary>
        /// Follows the same flow as jiamiXin but signs the cv:Event element through jiami2eventos.
        /// </summary>
        public void jiamiXinE(string password, string pathCer, string pathxml, string iudx)
        {
            // 读取证书

            if (ClassEfatura.LoadCertificate() == "")
            {
                ClassUpload classUpload = new ClassUpload();
                classUpload.reloadCer(ClassEfatura.cerpath);
            }

            byte[] xmldata = File.ReadAllBytes(pathxml);

            string certPath = Directory.GetCurrentDirectory() + "/cer/" + pathCer + " ";


            byte[] signedXml = jiami2eventos(xmldata, certPath, password);

            string strFilePath = Directory.GetCurrentDirectory() + "/xml/" + iudx + "/" + iudx + ".xml";

            File.WriteAllBytes(strFilePath, signedXml);



        }


        /// <summary>
        /// Returns the document bytes with a ds:Signature appended as the last child of the first
        /// cv:Dfe element. The signature covers that element, the KeyInfo and the XAdES
        /// SignedProperties.
        /// </summary>
        public static byte[] jiami2(byte[] xmlBytes, string pathCer, string password)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Whitespace is kept so that the text nodes digested under the first reference are the
            // same ones written out by Save at the end.
            xmlDoc.PreserveWhitespace = true;
            using (var stream = new MemoryStream(xmlBytes))
            {
                xmlDoc.Load(stream);
            }
            // 1. 证书路径和密码

            X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.UserKeySet |
                                   X509KeyStorageFlags.Exportable |
                                   X509KeyStorageFlags.PersistKeySet;
            // Reads the certificate file only once per process; every later call, from either
            // signing method, reuses these cached bytes.
            if (ClassEfatura.cerBytes == null)
            {
                ClassEfatura.cerBytes = File.ReadAllBytes(pathCer);
            }
            // Exportable is required because GetSha256CompatibleKey exports the private key
            // parameters; the using block disposes the certificate once the signed bytes are
            // returned.
            using (var cert = new X509Certificate2(ClassEfatura.cerBytes, password, keyStorageFlags))
            {
                // 生成唯一 ID
                string subId = Guid.NewGuid().ToString();
                // The three IDs derive from one GUID; for subId "abc" they are Signature-abc,
                // KeyInfoId-Signature-abc and SignedProperties-Signature-abc.
                string signatureId = $"Signature-{subId}";
                string keyInfoId = $"KeyInfoId-{signatureId}";
                string signedPropsId = $"SignedProperties-{signatureId}";
                string xadesObjectId = $"XadesObjectId-{Guid.NewGuid().ToString()}"; // 这个通常也需要唯一，避免重复
                string referenceId = $"Reference-{Guid.NewGuid().ToString()}"; // 这个通常也需要唯一，避免重复

                // 1. 命名空间

                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
                ns.AddNamespace("cv", "urn:cv:efatura:xsd:v1.0");

                // 获取待签名节点
                XmlElement dfeNode = xmlDoc.SelectSingleNode("//cv:Dfe", ns) as XmlElement;
                if (dfeNode == null) throw new Exception("未找到 Dfe 节点");
                // The value of this Id attribute becomes the fragment URI of the first reference,
                // so the element must carry an Id that SignedXml can resolve.
                string refUri = dfeNode.GetAttribute("Id"); // 确保有 Id="DFE000001"

                // 3. 创建一个自定义的 SignedXml 子类来处理 Id 解析
                var signedXml = new SignedXmlWithIdHelper(xmlDoc);

                // 4. KeyInfo 外部元素（带 ds:X509Certificate）
                XmlElement keyInfoExternal = BuildDsKeyInfo(xmlDoc, cert, keyInfoId);
                // KeyInfo is not in the document when ComputeSignature runs, so it is registered
                // here for GetIdElement to resolve #keyInfoId while digesting the second
                // reference.
                signedXml.AddExternalElement(keyInfoId, keyInfoExternal);

                // 5. 创建完整的 XAdES 对象结构
                XmlElement xadesObject = CreateXadesObject(xmlDoc, cert, signatureId, signedPropsId, referenceId);

                // 6. 将 SignedProperties 注册为外部元素
                XmlElement signedPropsElement = xadesObject.SelectSingleNode($"//*[@Id='{signedPropsId}']") as XmlElement;
                // Looks up the SignedProperties child inside the detached QualifyingProperties
                // tree by its Id and registers it, so the third reference can be digested.
                signedXml.AddExternalElement(signedPropsId, signedPropsElement);

                // 7. 配置签名参数
                RSA rsaKey = GetSha256CompatibleKey(cert);
                // The same key object is used again below for the SignatureValue that is actually
                // written out.
                signedXml.SigningKey = rsaKey;
                signedXml.Signature.Id = signatureId;
                signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
                signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#";

                // 8. 添加引用
                var reference1 = new Reference();
                // This Id is what DataObjectFormat's ObjectReference points at inside
                // SignedProperties.
                reference1.Id = referenceId;
                reference1.Uri = $"#{refUri}";
                // The enveloped transform lets a verifier strip the ds:Signature, which is later
                // appended inside this same element, before recomputing the digest.
                reference1.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference1.AddTransform(new XmlDsigExcC14NTransform());
                reference1.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                signedXml.AddReference(reference1);

                var reference2 = new Reference();
                reference2.Uri = $"#{keyInfoId}";
                reference2.AddTransform(new XmlDsigExcC14NTransform());
                reference2.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                signedXml.AddReference(reference2);

                var reference3 = new Reference();
                // The Type marks this reference as the XAdES SignedProperties reference.
                reference3.Type = "http://uri.etsi.org/01903#SignedProperties";
                reference3.Uri = $"#{signedPropsId}";
                reference3.AddTransform(new XmlDsigExcC14NTransform());
                reference3.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                signedXml.AddReference(reference3);

                // 9. 添加对象
                var xadesObjectData = new DataObject();
                xadesObjectData.Id = xadesObjectId;
                // SelectNodes(".") returns a node list holding just the QualifyingProperties
                // element, which DataObject.Data requires.
                xadesObjectData.Data = xadesObject.SelectNodes(".");
                signedXml.AddObject(xadesObjectData);

                // 10. 手动计算签名
                signedXml.ComputeSignature();

                // 11. 获取签名结果并构建最终签名节点
                XmlElement signatureValueElement = signedXml.SignedInfo.GetXml();

                // 创建独立文档保存 SignedInfo
                XmlDocument signedInfoDoc = new XmlDocument();
                signedInfoDoc.PreserveWhitespace = true;
                // Copies SignedInfo, now carrying the three computed digests, into its own
                // document so it can be re-prefixed without touching SignedXml's state.
                XmlElement importedSignedInfo = (XmlElement)signedInfoDoc.ImportNode(signatureValueElement, true);
                signedInfoDoc.AppendChild(importedSignedInfo);

                // 设置命名空间
                string dsUri = "http://www.w3.org/2000/09/xmldsig#";

                // The ds prefix must be applied before canonicalization: exclusive C14N keeps
                // prefixes, so the signed bytes have to match the prefixed SignedInfo that is
                // emitted.
                SetPrefixRecursive(importedSignedInfo, "ds", dsUri);

                // 确保声明存在
                if (string.IsNullOrEmpty(importedSignedInfo.GetAttribute("xmlns:ds")))
                {
                    importedSignedInfo.SetAttribute("xmlns:ds", dsUri);
                }

                // 12. 重新计算签名值
                var transform = new XmlDsigExcC14NTransform();
                byte[] signedInfoCanonicalBytes;
                // Serializes the prefixed SignedInfo without a declaration and runs it through
                // exclusive C14N, giving the exact bytes a verifier will rebuild from the output
                // document.
                using (var memStream = new MemoryStream())
                {
                    var settings = new XmlWriterSettings
                    {
                        OmitXmlDeclaration = true,
                        Encoding = new UTF8Encoding(false),
                        Indent = false
                    };

                    using (var writer = XmlWriter.Create(memStream, settings))
                    {
                        importedSignedInfo.WriteTo(writer);
                    }

                    // Rewinds the stream; without this, LoadInput would start reading at the end
                    // and canonicalize nothing.
                    memStream.Position = 0;
                    transform.LoadInput(memStream);
                }

                using (Stream output = (Stream)transform.GetOutput(typeof(Stream)))
                {
                    using (var memStream = new MemoryStream())
                    {
                        output.CopyTo(memStream);
                        signedInfoCanonicalBytes = memStream.ToArray();
                    }
                }

                // Computes an RSA-SHA256 PKCS#1 v1.5 signature over the canonical SignedInfo; the
                // SignatureValue that ComputeSignature produced is not used.
                byte[] signatureBytes = rsaKey.SignData(
                    signedInfoCanonicalBytes,
                    HashAlgorithmName.SHA256,
                    RSASignaturePadding.Pkcs1
                );

                string signatureValueBase64 = Convert.ToBase64String(signatureBytes);

                // 13. 创建最终的 Signature 元素
                XmlElement finalSignature = xmlDoc.CreateElement("ds", "Signature", dsUri);
                finalSignature.SetAttribute("Id", signatureId);

                // This is the same node that was canonicalized above, so any change to it after
                // signing would invalidate the signature value.
                finalSignature.AppendChild(xmlDoc.ImportNode(importedSignedInfo, true));

                XmlElement signatureValue = xmlDoc.CreateElement("ds", "SignatureValue", dsUri);
                signatureValue.InnerText = signatureValueBase64;
                finalSignature.AppendChild(signatureValue);

                // KeyInfo and QualifyingProperties are imported unchanged, since their digests
                // were fixed by the second and third references.
                finalSignature.AppendChild(xmlDoc.ImportNode(keyInfoExternal, true));

                XmlElement objectElem = xmlDoc.CreateElement("ds", "Object", dsUri);
                objectElem.SetAttribute("Id", xadesObjectId);
                objectElem.AppendChild(xmlDoc.ImportNode(xadesObject, true));
                finalSignature.AppendChild(objectElem);

                // 14. 添加到文档
                dfeNode.AppendChild(finalSignature);

                // 15. 输出签名后的文档
                using (var memStream = new MemoryStream())
                {
                    // OmitXmlDeclaration is left at its default, so an XML declaration is written,
                    // encoded as UTF-8 without a byte-order mark.
                    var settings = new XmlWriterSettings
                    {
                        Encoding = new System.Text.UTF8Encoding(false),
                        Indent = false
                    };

                    using (var writer = XmlWriter.Create(memStream, settings))
                    {
                        xmlDoc.Save(writer);
                    }

                    return memStream.ToArray();
                }
            }
        }


        /// <summary>
        /// Matches jiami2 step for step, except that it signs the first cv:Event element and loads
        /// the certificate with MachineKeySet rather than UserKeySet.
        /// </summary>
        public static byte[] jiami2eventos(byte[] xmlBytes, string pathCer, string password)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.PreserveWhitespace = true;
            using (var stream = new MemoryStream(xmlBytes))
            {
                xmlDoc.Load(stream);
            }
            // 1. 证书路径和密码

            X509KeyStorageFlags keyStorageFlags = X509KeyStorageFlags.MachineKeySet |
                                                 X509KeyStorageFlags.Exportable |
                                                 X509KeyStorageFlags.PersistKeySet;
            // Shares the cerBytes cache with jiami2, so whichever method runs first decides which
            // certificate bytes both of them use.
            if (ClassEfatura.cerBytes == null)
            {
                ClassEfatura.cerBytes = File.ReadAllBytes(pathCer);
            }
            using (var cert = new X509Certificate2(ClassEfatura.cerBytes, password, keyStorageFlags))
            {
                // 生成唯一 ID
                string subId = Guid.NewGuid().ToString();
                string signatureId = $"Signature-{subId}";
                string keyInfoId = $"KeyInfoId-{signatureId}";
                string signedPropsId = $"SignedProperties-{signatureId}";
                string xadesObjectId = $"XadesObjectId-{Guid.NewGuid().ToString()}"; // 这个通常也需要唯一，避免重复
                string referenceId = $"Reference-{Guid.NewGuid().ToString()}"; // 这个通常也需要唯一，避免重复

                // 1. 命名空间

                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
                ns.AddNamespace("cv", "urn:cv:efatura:xsd:v1.0");

                // 获取待签名节点
                XmlElement dfeNode = xmlDoc.SelectSingleNode("//cv:Event", ns) as XmlElement;
                // The error text refers to Dfe even though the element searched for here is
                // cv:Event.
                if (dfeNode == null) throw new Exception("未找到 Dfe 节点");
                string refUri = dfeNode.GetAttribute("Id");

                // 3. 创建一个自定义的 SignedXml 子类来处理 Id 解析
                var signedXml = new SignedXmlWithIdHelper(xmlDoc);

                // 4. KeyInfo 外部元素（带 ds:X509Certificate）
                XmlElement keyInfoExternal = BuildDsKeyInfo(xmlDoc, cert, keyInfoId);
                signedXml.AddExternalElement(keyInfoId, keyInfoExternal);

                // 5. 创建完整的 XAdES 对象结构
                XmlElement xadesObject = CreateXadesObject(xmlDoc, cert, signatureId, signedPropsId, referenceId);

                // 6. 将 SignedProperties 注册为外部元素
                XmlElement signedPropsElement = xadesObject.SelectSingleNode($"//*[@Id='{signedPropsId}']") as XmlElement;
                signedXml.AddExternalElement(signedPropsId, signedPropsElement);

                // 7. 配置签名参数
                RSA rsaKey = GetSha256CompatibleKey(cert);
                signedXml.SigningKey = rsaKey;
                signedXml.Signature.Id = signatureId;
                signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
                signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/2001/10/xml-exc-c14n#";

                // 8. 添加引用
                var reference1 = new Reference();
                reference1.Id = referenceId;
                reference1.Uri = $"#{refUri}";
                reference1.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference1.AddTransform(new XmlDsigExcC14NTransform());
                reference1.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                signedXml.AddReference(reference1);

                var reference2 = new Reference();
                reference2.Uri = $"#{keyInfoId}";
                reference2.AddTransform(new XmlDsigExcC14NTransform());
                reference2.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                signedXml.AddReference(reference2);

                var reference3 = new Reference();
                reference3.Type = "http://uri.etsi.org/01903#SignedProperties";
                reference3.Uri = $"#{signedPropsId}";
                reference3.AddTransform(new XmlDsigExcC14NTransform());
                reference3.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                signedXml.AddReference(reference3);

                // 9. 添加对象
                var xadesObjectData = new DataObject();
                xadesObjectData.Id = xadesObjectId;
                xadesObjectData.Data = xadesObject.SelectNodes(".");
                signedXml.AddObject(xadesObjectData);

                // 10. 手动计算签名
                signedXml.ComputeSignature();

                // 11. 获取签名结果并构建最终签名节点
                XmlElement signatureValueElement = signedXml.SignedInfo.GetXml();

                // 创建独立文档保存 SignedInfo
                XmlDocument signedInfoDoc = new XmlDocument();
                signedInfoDoc.PreserveWhitespace = true;
                XmlElement importedSignedInfo = (XmlElement)signedInfoDoc.ImportNode(signatureValueElement, true);
                signedInfoDoc.AppendChild(importedSignedInfo);

                // 设置命名空间
                string dsUri = "http://www.w3.org/2000/09/xmldsig#";

                SetPrefixRecursive(importedSignedInfo, "ds", dsUri);

                // 确保声明存在
                if (string.IsNullOrEmpty(importedSignedInfo.GetAttribute("xmlns:ds")))
                {
                    importedSignedInfo.SetAttribute("xmlns:ds", dsUri);
                }

                // 12. 重新计算签名值
                var transform = new XmlDsigExcC14NTransform();
                byte[] signedInfoCanonicalBytes;
                using (var memStream = new MemoryStream())
                {
                    var settings = new XmlWriterSettings
                    {
                        OmitXmlDeclaration = true,
                        Encoding = new UTF8Encoding(false),
                        Indent = false
                    };

                    using (var writer = XmlWriter.Create(memStream, settings))
                    {
                        importedSignedInfo.WriteTo(writer);
                    }

                    memStream.Position = 0;
                    transform.LoadInput(memStream);
                }

                using (Stream output = (Stream)transform.GetOutput(typeof(Stream)))
                {
                    using (var memStream = new MemoryStream())
                    {
                        output.CopyTo(memStream);
                        signedInfoCanonicalBytes = memStream.ToArray();
                    }
                }

                byte[] signatureBytes = rsaKey.SignData(
                    signedInfoCanonicalBytes,
                    HashAlgorithmName.SHA256,
                    RSASignaturePadding.Pkcs1
                );

                string signatureValueBase64 = Convert.ToBase64String(signatureBytes);

                // 13. 创建最终的 Signature 元素
                XmlElement finalSignature = xmlDoc.CreateElement("ds", "Signature", dsUri);
                finalSignature.SetAttribute("Id", signatureId);

                finalSignature.AppendChild(xmlDoc.ImportNode(importedSignedInfo, true));

                XmlElement signatureValue = xmlDoc.CreateElement("ds", "SignatureValue", dsUri);
                signatureValue.InnerText = signatureValueBase64;
                finalSignature.AppendChild(signatureValue);

                finalSignature.AppendChild(xmlDoc.ImportNode(keyInfoExternal, true));

                XmlElement objectElem = xmlDoc.CreateElement("ds", "Object", dsUri);
                objectElem.SetAttribute("Id", xadesObjectId);
                objectElem.AppendChild(xmlDoc.ImportNode(xadesObject, true));
                finalSignature.AppendChild(objectElem);

                // 14. 添加到文档
                dfeNode.AppendChild(finalSignature);

                // 15. 输出签名后的文档
                using (var memStream = new MemoryStream())
                {
                    var settings = new XmlWriterSettings
                    {
                        Encoding = new System.Text.UTF8Encoding(false),
                        Indent = false
                    };

                    using (var writer = XmlWriter.Create(memStream, settings))
                    {
                        xmlDoc.Save(writer);
                    }

                    return memStream.ToArray();
                }
            }
        }



        // 辅助方法：递归设置命名空间前缀
        private static void SetPrefixRecursive(XmlNode node, string prefix, string namespaceUri)
        {
            // Renames the element when it is in the ds namespace or has no namespace at all;
            // elements in any other namespace keep their prefix.
            if (node.NamespaceURI == namespaceUri || string.IsNullOrEmpty(node.NamespaceURI))
            {
                node.Prefix = prefix;
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                // Recurses only into child elements; text and attribute nodes are left as they
                // are.
                if (child.NodeType == XmlNodeType.Element)
                {
                    SetPrefixRecursive(child, prefix, namespaceUri);
                }
            }
        }

        // 静态方法：用于构建 ds:KeyInfo 元素（供签名和外部引用使用）
        private static XmlElement BuildDsKeyInfo(
            XmlDocument doc,
            X509Certificate2 cert,
            string keyInfoId)
        {
            // Builds a detached ds:KeyInfo/ds:X509Data/ds:X509Certificate chain owned by doc, so
            // it can be digested and later imported into the signature.
            string dsUri = "http://www.w3.org/2000/09/xmldsig#";

            // 创建 ds:KeyInfo
            XmlElement keyInfo = doc.CreateElement("ds", "KeyInfo", dsUri);
            keyInfo.SetAttribute("Id", keyInfoId);

            // 创建 ds:X509Data
            XmlElement x509Data = doc.CreateElement("ds", "X509Data", dsUri);

            // 创建并添加 ds:X509Certificate（Base64 编码的证书）
            XmlElement x509Cert = doc.CreateElement("ds", "X509Certificate", dsUri);
            // Embeds the full DER certificate as Base64 so a verifier can read the public key from
            // the signature itself.
            x509Cert.InnerText = Convert.ToBase64String(cert.RawData);
            x509Data.AppendChild(x509Cert);

            keyInfo.AppendChild(x509Data);

            return keyInfo;
        }

        // 获取具有 SHA256 签名能力的私钥
        private static RSA GetSha256CompatibleKey(X509Certificate2 cert)
        {
            // A certificate without a private key cannot sign, so this fails before any key
            // copying is tried.
            if (!cert.HasPrivateKey)
                throw new Exception("证书不包含私钥");

            // Every path returns either a new CSP-backed copy of this key or, if the copy fails,
            // this original key.
            RSA originalKey = cert.GetRSAPrivateKey();

            // CSP 类型的密钥：复制到支持 SHA256 的提供程序
            if (originalKey is RSACryptoServiceProvider rsaCsp)
            {
                // Exports the full private parameters and imports them into a fresh CSP container,
                // so SHA-256 signing goes through that provider type.
                try
                {
                    // 尝试创建 SHA256 兼容的副本
                    RSAParameters keyParams = rsaCsp.ExportParameters(true);

                    // 创建新的 CSP 提供程序
                    CspParameters cspParams = new CspParameters();
                    cspParams.ProviderType = 24; // PROV_RSA_AES
                    // A new GUID container name for each call keeps concurrent signings from
                    // sharing or overwriting one key container.
                    cspParams.KeyContainerName = Guid.NewGuid().ToString();
                    cspParams.KeyNumber = 1;
                    // The copy is created in the machine key store whether the certificate was
                    // loaded into the user or the machine key set.
                    cspParams.Flags = CspProviderFlags.UseMachineKeyStore;

                    RSACryptoServiceProvider sha256Capable = new RSACryptoServiceProvider(cspParams);
                    sha256Capable.ImportParameters(keyParams);
                    // With PersistKeyInCsp false, the container is not kept once the provider is
                    // disposed.
                    sha256Capable.PersistKeyInCsp = false;

                    return sha256Capable;
                }
                catch
                {
                    // Any export or import failure falls back to the certificate's own key instead
                    // of throwing.
                    return originalKey;
                }
            }
            else
            {
                // 其他类型（如 CNG）的密钥同样复制到 CSP 提供程序
                try
                {
                    // Non-CSP keys, such as CNG keys, are copied into the same kind of CSP
                    // container; this also needs an exportable private key.
                    RSAParameters keyParams = originalKey.ExportParameters(true);

                    // 创建新的 CSP 提供程序，同样指定 PROV_RSA_AES
                    CspParameters cspParams = new CspParameters();
                    cspParams.ProviderType = 24; // PROV_RSA_AES - 支持 SHA256
                    cspParams.KeyContainerName = Guid.NewGuid().ToString();
                    cspParams.KeyNumber = 1;
                    cspParams.Flags = CspProviderFlags.UseMachineKeyStore;

                    RSACryptoServiceProvider sha256Capable = new RSACryptoServiceProvider(cspParams);
                    sha256Capable.ImportParameters(keyParams);
                    sha256Capable.PersistKeyInCsp = false;

                    return sha256Capable;
                }
                catch
                {
                    // As in the CSP branch, any failure falls back to the original key.
                    return originalKey;
                }
            }
        }

        // 创建完整的 XAdES 对象结构
        private static XmlElement CreateXadesObject(
            XmlDocument doc,
            X509Certificate2 cert,
            string signatureId,
            string signedPropsId,
            string referenceId)
        {
            // Builds the detached QualifyingProperties tree: SignedProperties holds the signing
            // time, the signing certificate's SHA-256 digest with its issuer and serial, and the
            // data format of the referenced element.
            string xadesUri = "http://uri.etsi.org/01903/v1.3.2#";
            string dsUri = "http://www.w3.org/2000/09/xmldsig#";

            // QualifyingProperties
            XmlElement qualifyingProps = doc.CreateElement("xades", "QualifyingProperties", xadesUri);
            // Target ties these properties to the ds:Signature whose Id is signatureId.
            qualifyingProps.SetAttribute("Target", $"#{signatureId}");
            qualifyingProps.SetAttribute("Id", $"QualifyingProperties-{Guid.NewGuid().ToString()}");

            // SignedProperties
            XmlElement signedProps = doc.CreateElement("xades", "SignedProperties", xadesUri);
            signedProps.SetAttribute("Id", signedPropsId);

            // SignedSignatureProperties
            XmlElement signedSigProps = doc.CreateElement("xades", "SignedSignatureProperties", xadesUri);

            // SigningTime
            XmlElement signingTime = doc.CreateElement("xades", "SigningTime", xadesUri);
            // The signing time is in UTC with whole seconds and a literal Z; for example, 14:05:09
            // UTC is written as ...T14:05:09Z.
            signingTime.InnerText = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
            signedSigProps.AppendChild(signingTime);

            // SigningCertificate
            XmlElement signingCert = doc.CreateElement("xades", "SigningCertificate", xadesUri);

            XmlElement cert2 = doc.CreateElement("xades", "Cert", xadesUri);
            XmlElement certDigest = doc.CreateElement("xades", "CertDigest", xadesUri);
            XmlElement digestMethod = doc.CreateElement("ds", "DigestMethod", dsUri);
            digestMethod.SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
            XmlElement digestValue = doc.CreateElement("ds", "DigestValue", dsUri);

            // 计算证书摘要
            using (SHA256 sha256 = SHA256.Create())
            {
                // Hashes the DER certificate bytes, the same bytes embedded in KeyInfo, so the
                // digest matches the embedded certificate.
                byte[] certHash = sha256.ComputeHash(cert.RawData);
                digestValue.InnerText = Convert.ToBase64String(certHash);
            }

            certDigest.AppendChild(digestMethod);
            certDigest.AppendChild(digestValue);
            cert2.AppendChild(certDigest);

            XmlElement issuerSerial = doc.CreateElement("xades", "IssuerSerial", xadesUri);
            XmlElement x509IssuerName = doc.CreateElement("ds", "X509IssuerName", dsUri);
            // Uses the issuer name string as .NET formats it.
            x509IssuerName.InnerText = cert.Issuer;

            // 序列号转为十进制
            XmlElement x509SerialNumber = doc.CreateElement("ds", "X509SerialNumber", dsUri);
            string serialHex = cert.SerialNumber;

            // Converts the hexadecimal serial to decimal; for example, "0A1B" becomes 2587.
            System.Numerics.BigInteger serialNum = System.Numerics.BigInteger.Parse(
                serialHex,
                System.Globalization.NumberStyles.HexNumber
            );

            x509SerialNumber.InnerText = serialNum.ToString();

            issuerSerial.AppendChild(x509IssuerName);
            issuerSerial.AppendChild(x509SerialNumber);
            cert2.AppendChild(issuerSerial);

            signingCert.AppendChild(cert2);
            signedSigProps.AppendChild(signingCert);

            signedProps.AppendChild(signedSigProps);

            // SignedDataObjectProperties
            XmlElement signedDataObjProps = doc.CreateElement("xades", "SignedDataObjectProperties", xadesUri);

            // DataObjectFormat
            XmlElement dataObjFormat = doc.CreateElement("xades", "DataObjectFormat", xadesUri);
            // Points at the first reference's Id to state that the signed element is UTF-8
            // text/xml.
            dataObjFormat.SetAttribute("ObjectReference", $"#{referenceId}");

            XmlElement mimeType = doc.CreateElement("xades", "MimeType", xadesUri);
            mimeType.InnerText = "text/xml";
            dataObjFormat.AppendChild(mimeType);

            XmlElement encoding = doc.CreateElement("xades", "Encoding", xadesUri);
            encoding.InnerText = "UTF-8";
            dataObjFormat.AppendChild(encoding);

            signedDataObjProps.AppendChild(dataObjFormat);
            signedProps.AppendChild(signedDataObjProps);

            qualifyingProps.AppendChild(signedProps);

            return qualifyingProps;
        }

        // 自定义 SignedXml 类，用于正确处理 Id 解析
        public class SignedXmlWithIdHelper : SignedXml
        {
            // 存储额外的外部元素
            private readonly Dictionary<string, XmlElement> _externalElements = new Dictionary<string, XmlElement>();

            /// <summary>
            /// Wraps a SignedXml bound to doc, adding a lookup of detached elements by Id that the
            /// references need.
            /// </summary>
            public SignedXmlWithIdHelper(XmlDocument doc) : base(doc)
            {
            }

            /// <summary>
            /// Later registrations with the same id replace earlier ones; an empty id or a null
            /// element is ignored.
            /// </summary>
            public void AddExternalElement(string id, XmlElement element)
            {
                if (!string.IsNullOrEmpty(id) && element != null)
                {
                    _externalElements[id] = element;
                }
            }

            /// <summary>
            /// Resolves a reference Id in four steps, stopping at the first match: the base lookup,
            /// an Id attribute anywhere in the document, a registered element with that exact id,
            /// and then an Id inside any registered element.
            /// </summary>
            public override XmlElement GetIdElement(XmlDocument document, string idValue)
            {
                // 首先尝试使用 SignedXml 的默认方法
                XmlElement element = base.GetIdElement(document, idValue);
                // The base lookup finds the signed document element, so only the KeyInfo and
                // SignedProperties references fall through to the later steps.
                if (element != null)
                    return element;

                // 如果没有找到，在文档中查找带 Id 属性的元素
                element = document.SelectSingleNode($"//*[@Id='{idValue}']") as XmlElement;
                if (element != null)
                    return element;

                // 如果还是没找到，检查是否是外部元素
                if (_externalElements.ContainsKey(idValue))
                    return _externalElements[idValue];

                // 在外部元素中查找嵌套的元素
                foreach (var externalElement in _externalElements)
                {
                    // Searches each registered element in dictionary order for a matching Id.
                    XmlElement nestedElement = externalElement.Value.SelectSingleNode($"//*[@Id='{idValue}']") as XmlElement;
                    if (nestedElement != null)
                        return nestedElement;
                }

                // Returning null makes SignedXml fail to resolve the reference when the signature
                // is computed.
                return null;
            }
        }


    }
}
