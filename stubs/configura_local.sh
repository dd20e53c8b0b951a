#!/usr/bin/env bash
# Points the program built in src/bin/Debug/net48 at this machine: writes into its Mono user
# settings (the file btnSalvarConfiguracao saves) the stand-ins' address (endereco_servidores),
# the accounting server (servidor_contabilidade) and the test certificate's subject
# (certificado; Mono can't show the certificate picker). Other settings are kept.
set -euo pipefail
cd "$(dirname "$0")/.."
exe="$(pwd)/src/bin/Debug/net48/MonitorFiscal.exe"
hash=$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)
arquivo="$HOME/.local/share/MonitorFiscal/MonitorFiscal.exe_Url_$hash/user.config"
assunto=$(./stubs/certificado_teste.sh)
mkdir -p "$(dirname "$arquivo")"
python3 - "$arquivo" "$assunto" <<'PY'
import os, sys
import xml.etree.ElementTree as ET
arquivo, assunto = sys.argv[1], sys.argv[2]
valores = {"endereco_servidores": "http://127.0.0.1:8085", "servidor_contabilidade": "127.0.0.1", "certificado": assunto}
if os.path.exists(arquivo):
    arvore = ET.parse(arquivo)
else:
    arvore = ET.ElementTree(ET.fromstring(
        '<configuration><configSections><sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, '
        'Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"><section name="MonitorFiscal.Properties.Settings" '
        'type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" '
        'requirePermission="false" /></sectionGroup></configSections><userSettings><MonitorFiscal.Properties.Settings />'
        '</userSettings></configuration>'))
secao = arvore.getroot().find("userSettings/MonitorFiscal.Properties.Settings")
for nome, valor in valores.items():
    item = secao.find("setting[@name='%s']" % nome)
    if item is None:
        item = ET.SubElement(secao, "setting", name=nome, serializeAs="String")
        ET.SubElement(item, "value")
    item.find("value").text = valor
arvore.write(arquivo, encoding="utf-8", xml_declaration=True)
PY
echo "$arquivo"
