#!/usr/bin/env bash
# Stand-in for the company's A1 digital certificate (ICP-Brasil): makes a self-signed test
# certificate with openssl and installs it, with its private key, in Mono's "My" store of the
# current user, where certificado.pega_certificado() finds it. Prints the subject that the
# setting "certificado" must hold.
set -euo pipefail
dir=${1:-"$HOME/.monitorfiscal"}
senha=teste
mkdir -p "$dir"
if [ ! -f "$dir/teste.pfx" ]; then
  openssl req -x509 -newkey rsa:2048 -sha256 -days 3650 -nodes \
    -subj "/C=BR/O=EMPRESA EXEMPLO LTDA/CN=EMPRESA EXEMPLO LTDA:11222333000181" \
    -addext "keyUsage=critical,digitalSignature,nonRepudiation,keyEncipherment" \
    -keyout "$dir/teste.key" -out "$dir/teste.crt" 2>/dev/null
  openssl pkcs12 -export -inkey "$dir/teste.key" -in "$dir/teste.crt" -out "$dir/teste.pfx" -passout pass:$senha \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
fi
certmgr -del -c -m My "EMPRESA EXEMPLO LTDA:11222333000181" >/dev/null 2>&1 || true
certmgr -add -c -p $senha My "$dir/teste.pfx" >/dev/null
certmgr -importKey -p $senha My "$dir/teste.pfx" >/dev/null
certs="$HOME/.config/.mono/certs"
[ -e "$certs/MY" ] || ln -s My "$certs/MY"
echo "CN=EMPRESA EXEMPLO LTDA:11222333000181, O=EMPRESA EXEMPLO LTDA, C=BR"
