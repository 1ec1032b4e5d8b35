#!/usr/bin/env bash
# Starts the program with its stand-ins: the back end API on localhost:5080, the sign-in cache of
# the test user $USER_OID (Alice), and the reader $FEIG_READER_ID (4711) with the tags listed in
# the file $FEIG_FIELD (field.txt).
set -eu
cd "$(dirname "$0")"
export FEIG_READER_ID=${FEIG_READER_ID:-4711}
export FEIG_FIELD=${FEIG_FIELD:-$PWD/field.txt}
user_oid=${USER_OID:-9a2f6c1e-3b7d-4e58-8c0a-5d1e7f2b4c01}
[ -f "$FEIG_FIELD" ] || printf 'E004015012345678\nE00401501234ABCD\n' > "$FEIG_FIELD"

dotnet build stubs/BackEnd -v q -nologo
dotnet build stubs/SignIn -v q -nologo
dotnet build src -v q -nologo

dotnet stubs/BackEnd/bin/Debug/net10.0/BackEnd.dll 5080 &
backend=$!
trap 'kill $backend' EXIT

mono stubs/SignIn/bin/Debug/net48/SignIn.exe --cache msalcache.bin3 \
  --oid "$user_oid" --name "Test User" --email user@example.com \
  --client-id 3c7a9b1e-5d2f-4e8a-9c61-7f0b2d4e8a15 \
  --authority https://renrovob2c.b2clogin.com/tfp/renrovob2c.onmicrosoft.com/B2C_1_SignUpSignIn \
  --scopes "https://renrovob2c.onmicrosoft.com/authenticator-api/items.read https://renrovob2c.onmicrosoft.com/authenticator-api/items.write"

mono src/bin/Debug/net48/RenroVo.CyneVio.Authenticator.exe
