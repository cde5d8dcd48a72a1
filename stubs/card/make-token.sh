#!/usr/bin/env bash
# Stand-in for the fiscal seal card (mali mühür): makes a SoftHSM2 token in a folder of its own,
# with an RSA key and a self-signed seal certificate under the same CKA_ID. The agent reaches it
# through MaliMuhur:Pkcs11LibraryPath=/usr/lib/softhsm/libsofthsm2.so with SOFTHSM2_CONF set to
# DIR/softhsm2.conf.
# Usage: make-token.sh DIR [PIN] [LABEL]   (Debian packages: softhsm2, opensc, openssl)
set -euo pipefail
dir=$(realpath -m "${1:?usage: make-token.sh DIR [PIN] [LABEL]}")
pin=${2:-1234}
label=${3:-MALIMUHUR}
module=/usr/lib/softhsm/libsofthsm2.so

rm -rf "$dir"
mkdir -p "$dir/tokens"
cat > "$dir/softhsm2.conf" <<CONF
directories.tokendir = $dir/tokens
objectstore.backend = file
log.level = ERROR
CONF
export SOFTHSM2_CONF="$dir/softhsm2.conf"

softhsm2-util --init-token --free --label "$label" --pin "$pin" --so-pin "$pin$pin" >/dev/null
openssl req -x509 -newkey rsa:2048 -nodes -keyout "$dir/key.pem" -out "$dir/cert.pem" -days 365 \
    -subj "/C=TR/O=MelbeLor Test/CN=MelbeLor Test Mali Muhur" \
    -addext "keyUsage=critical,digitalSignature,nonRepudiation" 2>/dev/null
openssl x509 -in "$dir/cert.pem" -outform DER -out "$dir/cert.der"
softhsm2-util --import "$dir/key.pem" --token "$label" --label seal --id 01 --pin "$pin" >/dev/null
pkcs11-tool --module "$module" --token-label "$label" --login --pin "$pin" \
    --write-object "$dir/cert.der" --type cert --id 01 --label seal >/dev/null
# A card never gives its key out: only the certificate stays beside the token.
rm -f "$dir/key.pem" "$dir/cert.der"
echo "SOFTHSM2_CONF=$dir/softhsm2.conf"
